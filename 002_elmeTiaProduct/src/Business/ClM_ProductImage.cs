/*
 * Reads a product's images from tw_Zdjecie with one query in Load, filtered by product and by the
 * main-image flag. MainImageLoad keeps the first row of that result, and AddionalImagesLoad
 * returns every row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using Dapper;
using elmeTia.Product.Entity;
using elmeTia.Utilities;

namespace elmeTia.Product.Business
{
    /// <summary>
    /// Zdjęcia produktów: główne i dodatkowe.
    /// </summary>
    public static class ClM_ProductImage
    {
        /// <summary>
        /// Główne zdjęcie produktu; null, gdy go nie ma.
        /// </summary>
        public static ClE_ProductImage MainImageLoad(int vrpProductId)
        {
            // Rows come ordered by zd_Id, so if several rows are flagged as main, the one with the
            // lowest Id is returned.
            return Load(vrpProductId, true).FirstOrDefault();
        }

        public static IEnumerable<ClE_ProductImage> AddionalImagesLoad(int vrpProductId)
        {
            return Load(vrpProductId, false);
        }

        private static List<ClE_ProductImage> Load(int vrpProductId, bool vrpMain)
        {
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
            {
                // ToList reads every row before the using block disposes the connection. The
                // untyped Dapper rows are read by column name through IDictionary.
                return vrlConnection.Query(
                        "SELECT zd_Id, zd_Zdjecie, zd_CRC FROM tw_Zdjecie WHERE zd_IdTowar = @ProductId AND zd_Glowne = @IsMain ORDER BY zd_Id",
                        new { ProductId = vrpProductId, IsMain = vrpMain })
                    .Cast<IDictionary<string, object>>()
                    .Select(r => new ClE_ProductImage
                    {
                        Id = Convert.ToInt32(r["zd_Id"]),
                        ProductId = vrpProductId,
                        IsMain = vrpMain,
                        CRC = Convert.ToInt32(r["zd_CRC"]),
                        ProductImage = ToImage(r["zd_Zdjecie"] as byte[])
                    }).ToList();
            }
        }

        private static System.Drawing.Image ToImage(byte[] vrpBytes)
        {
            // Missing or empty bytes give a null image instead of an exception.
            if (vrpBytes == null || vrpBytes.Length == 0) return null;
            // Image.FromStream needs its stream for as long as the image lives, so the image is
            // copied into a new Bitmap and then both the stream and the first image are disposed.
            using (var vrlStream = new MemoryStream(vrpBytes))
            using (var vrlImage = System.Drawing.Image.FromStream(vrlStream))
                return new Bitmap(vrlImage);
        }
    }
}

/*
 * Holds order data: user, package, date range, number of licences, licence type and feature codes.
 */
using System;
using Ixsato.Licence.Database.Enums;
using Ixsato.Licence.Database.Models;

namespace Ixsato.Licence.Services.Models
{
    public class OrderInfo
    {
        public String UserId          { get; set; }
        public Int32  PackageId       { get; set; }
        public DateTime DateBegin     { get; set; }
        public DateTime DateEnd       { get; set; }
        public Int32 NumberLicence    { get; set; }
        public LicenceType LicenceType  { get; set; }
        /// <summary>
        /// Stays null unless a caller assigns an array, because nothing here initialises it.
        /// </summary>
        public OrderFeatureCode[] FeatureCodes { get; set; }
    }
}

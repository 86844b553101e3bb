/*
 * Holds licence file fields: package id, hardware id, expiry date and free string metadata; Trial
 * is true unless set otherwise.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Ixsato.Licence.Services.Models
{
    public class LicenceFileInfo
    {
        public Boolean Trial { get; set; } = true;

        public Int32  PackageId { get; set; }

        public String HardwareId { get; set; }

        public DateTime ExpirationDate { get; set; }

        public IDictionary<String, String> Metadatas { get; set; }
    }
}

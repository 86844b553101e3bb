/*
 * Holds a user id and mail; Exists is true whenever Id is non-null, even when Id is an empty
 * string.
 */
using System;
using Newtonsoft.Json;

namespace Ixsato.Licence.Services.Models
{
    [Serializable]
    public class UserInfo
    {
        public String Id { get; set; }

        public String Mail { get; set; }

        public Boolean Exists => this.Id != null;
    }
}

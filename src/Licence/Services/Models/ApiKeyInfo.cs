/*
 * Holds an API key's description and an active flag, which is true unless set otherwise.
 */
using System;
using Newtonsoft.Json;

namespace Ixsato.Licence.Services.Models
{
    public class ApiKeyInfo
    {
        public String Description { get; set; }

        public Boolean IsActive { get; set; } = true;
    }
}

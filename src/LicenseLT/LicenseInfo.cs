/*
 * Holds the outcome of one license check: a validity flag, contract and offline expiration dates,
 * a feature code and an ordered list of messages. Each message carries a severity and an optional
 * exception. ToString renders everything as multi-line text for logs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixsato.LicenseLT
{
    public class LicenseInfo
    {
        public bool IsValid { get; set; }
        public DateTime ContractExpirationDate { get; set; }
        public DateTime OfflineExpirationDate { get; set; }
        private List<Message> MessagesInternal { get; set; } = new List<Message>();
        /// <summary>
        /// Returns a new array on each read, so callers cannot add to the list, and later
        /// AddMessage calls do not disturb their enumeration.
        /// </summary>
        public IEnumerable<Message> Messages => MessagesInternal.ToArray();

        public int FeatureCode { get; set; }

        public void AddMessage(MessageSeverity severity, string text, Exception innerException = null)
        {
            MessagesInternal.Add(new Message { Severity = severity, Text = text, InnerException = innerException });
        }

        public override string ToString()
        {
            var dashes = new string('-', 10);
            // ContractExpirationDate is printed under the label TrueLicenceExpirationDate.
            return $"\r\n{dashes}\r\nLicense info:\r\n{dashes}\r\nIsValid:\t{IsValid}\r\nOfflineExpirationDate:\t{OfflineExpirationDate}\r\nTrueLicenceExpirationDate:\t{ContractExpirationDate}\r\nFeatureCode:\t{FeatureCode}\r\n{dashes}\r\nMessages: \r\n{string.Join("\r\n", Messages.Select(m => m.ToString()))}";
        }

        public class Message
        {
            public string Text { get; set; }
            public MessageSeverity Severity { get; set; }
            public Exception InnerException { get; set; }

            public override string ToString()
            {
                // Only the exception's Message is added, on an indented next line; the stack trace
                // is left out.
                var ex = InnerException == null ? "" : $"\r\n\t{InnerException.Message}";
                return $"{Text}{ex}";
            }
        }

        public enum MessageSeverity
        {
            Info,
            Warn,
            Error
        }
    }
}

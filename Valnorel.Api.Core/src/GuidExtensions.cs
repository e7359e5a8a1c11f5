namespace Valnorel.Api.Core
{
    using System;
    using System.Buffers.Text;

    public static class GuidExtensions
    {
        /// <summary>
        /// The Guid's bytes as URL-safe base64 without padding.
        /// </summary>
        public static string EncodeGuid(this Guid guid)
        {
            return Base64Url.EncodeToString(guid.ToByteArray());
        }
    }
}

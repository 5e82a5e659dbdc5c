using System;
using System.Collections.Generic;
using evteto.mirage.mit.types;

namespace EvteTo.Mirage.Types.Utils
{
    /// <summary>
    /// Parse the string to ImageId/Id object and vice versa.
    /// The string format can be 'i-id' or 'i-id-version'
    /// </summary>
    public abstract class IdParser
    {
        /// <summary>
        /// Delimiters used in image id or id string.
        /// </summary>
        public static class Delimiter
        {
            /// <summary>
            /// Delimiter between tag and id.
            /// </summary>
            public const char Tag = '-';
            /// <summary>
            /// Delimiter between id and version.
            /// </summary>
            public const char Id = '-';
            /// <summary>
            /// Delimiter between major and minor.
            /// </summary>
            public const char Version = '.';
        }

        #region Constant strings

        /// <summary>
        /// Maps each lower-case tag to the numeric width of its id; GetId looks up the lower-cased
        /// tag here, so an unknown tag throws KeyNotFoundException rather than IdParserException.
        /// </summary>
        private static readonly Dictionary<string, Type> idTypesDict = new Dictionary<string, Type>
        {
            {"policy", typeof (int)},
            {"cvd", typeof (long)},
            {"device", typeof (long)},
            {"layer", typeof (int)},
            {"volume", typeof (int)},
            {"assignment", typeof (long)},
            {ConstantStrings.Collection, typeof (int)}
        };

        #endregion

        #region Public methods

        /// <summary>
        /// Get ImageId string based on the type , imageId and tag.
        /// </summary>
        /// <param name="imageId">The ImageId object that should be parsed.</param>
        /// <param name="tag">The tag that should be added in the final string.</param>
        /// <returns>The image id string.</returns>
        public static string GetImageIdString(ImageId imageId, string tag)
        {
            // Output is "<tag>-<imageId>", relying on the ImageId text form; the tag is not
            // lower-cased, so parsing back is case-insensitive on the tag only.
            if (imageId == null) throw new IdParserException("The input object can not be null.");
            if (string.IsNullOrEmpty(tag)) throw new IdParserException("The input tag can not be null.");
            return tag + Delimiter.Tag + imageId;
        }

        /// <summary>
        /// Get ID string based on the type , ID and tag.
        /// </summary>
        /// <param name="id">The CvdId object that should be parsed.</param>
        /// <param name="tag">The tag that should be added in the final string.</param>
        /// <returns>The id string.</returns>
        public static string GetIdString(Id id, string tag)
        {
            if (id == null) throw new IdParserException("The input object can not be null.");
            if (string.IsNullOrEmpty(tag)) throw new IdParserException("The input tag can not be null.");
            // For example tag "cvd" and an id that prints as 42 give "cvd-42".
            return tag + Delimiter.Tag + id;
        }

        /// <summary>
        /// Get image version string.
        /// </summary>
        /// <param name="imageVersion">The ImageVersion object that should be parsed</param>
        /// <returns>The image version string.</returns>
        public static string GetImageVersionString(ImageVersion imageVersion)
        {
            if (imageVersion == null) throw new IdParserException("The input object can not be null.");
            // For example Major 3 and Minor 12 give "3.12", which GetImageVersion parses back.
            return imageVersion.Major + Delimiter.Version.ToString() + imageVersion.Minor;
        }

        /// <summary>
        /// Get ImageId object based on the type of ImageId and the involved string.
        /// </summary>
        /// <param name="imageIdStr">The string that contains ImageId</param>
        /// <param name="tag">The tag of the string that should be parsed</param>
        /// <returns>The ImageId object</returns>
        public static ImageId GetImageId(string imageIdStr, string tag)
        {
            return GetImageId(imageIdStr, tag, false);
        }

        /// <summary>
        /// Get ImageId object based on the type of ImageId and the involved string.
        /// </summary>
        /// <param name="imageIdStr">The string that contains ImageId</param>
        /// <param name="tag">The tag of the string that should be parsed</param>
        /// <param name="canIgnoreVersion">Define whether the imageIdStr without version can be returned</param>
        /// <returns>The ImageId object</returns>
        public static ImageId GetImageId(string imageIdStr, string tag, bool canIgnoreVersion)
        {
            // Expects "<tag>-<id>-<major>.<minor>", for example "layer-5-3.12"; the tag and id
            // share the same delimiter, so the tag is stripped first by prefix match.
            if (string.IsNullOrEmpty(imageIdStr)) throw new IdParserException(Strings.ImageIdStringFormatInvalid);
            if (string.IsNullOrEmpty(tag)) throw new IdParserException("The input tag can not be null.");
            string idAndVersionStr = RemoveTagStr(imageIdStr, tag);
            ImageId targetId = ParseStringToImageId(idAndVersionStr, canIgnoreVersion);
            return targetId;
        }

        /// <summary>
        /// Get Id object based on the type of Id and the involved string.
        /// </summary>
        /// <param name="idStr">The string that contains Id</param>
        /// <param name="tag">The tag of the string that should be parsed</param>
        /// <returns>The Id object</returns>
        public static Id GetId(string idStr, string tag)
        {
            // Expects "<tag>-<id>", for example "cvd-42"; whether the number is parsed as int or
            // long depends on the tag.
            if (string.IsNullOrEmpty(idStr)) throw new IdParserException(Strings.IdStringFormatInvalid);
            if (string.IsNullOrEmpty(tag)) throw new IdParserException("The input tag can not be null.");
            string idStrWithoutTag = RemoveTagStr(idStr, tag);
            Id targetId = ParseStringToId(idStrWithoutTag, idTypesDict[tag.ToLower()]);
            return targetId;
        }

        ///<summary>
        /// Get ImageVersion object based on the string.
        ///</summary>
        ///<param name="imageVersionStr">The string that contains ImageVersion</param>
        ///<returns>The ImageVersion object</returns>
        public static ImageVersion GetImageVersion(string imageVersionStr)
        {
            if (string.IsNullOrEmpty(imageVersionStr)) throw new IdParserException(Strings.ImageVersionsStringFormatInvalid);
            // Exactly one '.' is required: "3" and "3.1.2" are rejected, and both parts must be
            // non-negative integers that fit in an int.
            string[] imageVersionArr = imageVersionStr.Split(Delimiter.Version);
            if (imageVersionArr.Length != 2) throw new IdParserException(Strings.ImageVersionsStringFormatInvalid);
            var version = new ImageVersion
            {
                Major = ParseInt(imageVersionArr[0]),
                Minor = ParseInt(imageVersionArr[1])
            };
            return version;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Parse the string and return the involved Id with the specified tag
        /// </summary>
        /// <param name="idStr">The string that contains the Id</param>
        /// <param name="tag">The tag of the Id that should be parsed</param>
        /// <returns>The string without tag-</returns>
        private static string RemoveTagStr(string idStr, string tag)
        {
            if (string.IsNullOrEmpty(idStr)) throw new IdParserException(Strings.InvalidTypeString);
            string lowStr = idStr.ToLower();
            string lowTag = tag.ToLower();
            // Matching is case-insensitive, so "CVD-42" passes for tag "cvd"; the prefix must
            // include the delimiter so "cvdx-42" is rejected.
            if (!lowStr.StartsWith(lowTag + Delimiter.Tag))
            {
                throw new IdParserException(Strings.InvalidTypeString);
            }
            // Cuts the tag and its delimiter from the original string, keeping the rest's original
            // case.
            return idStr.Substring(tag.Length + 1);
        }

        /// <summary>
        /// Parse the string and return the involved ImageId object
        /// </summary>
        /// <param name="imageIdStr">The string that contains the ImageId</param>
        /// <param name="canIgnoreVersion">Whether ImageId can be parsed without version</param>
        /// <returns>The ImageId object</returns>
        private static ImageId ParseStringToImageId(string imageIdStr, bool canIgnoreVersion)
        {
            if (string.IsNullOrEmpty(imageIdStr)) throw new IdParserException(Strings.ImageIdStringFormatInvalid);
            // The first '-' splits id from version, so a negative id cannot be written and any
            // further '-' ends up in the version text and fails there.
            int splitIndex = imageIdStr.IndexOf(Delimiter.Id);

            // Without a delimiter the whole remainder is the id and the version is left unset, but
            // only when the caller allows it.
            if (splitIndex == -1 && canIgnoreVersion)
            {
                return new ImageId
                {
                    Id = ParseStringToId(imageIdStr, typeof(int))
                };
            }
            
            // A trailing delimiter such as "5-" has no version and is rejected before version
            // parsing.
            if (splitIndex == -1 || splitIndex == imageIdStr.Length - 1)
            {
                throw new IdParserException(Strings.ImageIdStringFormatInvalid);
            }

            // Image ids are always parsed as int, regardless of tag.
            var id = ParseStringToId(imageIdStr.Substring(0, splitIndex), typeof (int));
            var version = GetImageVersion(imageIdStr.Substring(splitIndex + 1));
            
            var targetId = new ImageId { Id = id, Version = version };

            return targetId;
        }

        /// <summary>
        /// Parse the string and return the involved Id object
        /// </summary>
        /// <param name="idStr">The string that contains the Id</param>
        /// <param name="type">The type of Id that should be parsed</param>
        /// <returns>The Id object</returns>
        private static Id ParseStringToId(string idStr, Type type)
        {
            if (string.IsNullOrEmpty(idStr)) throw new IdParserException(Strings.IdStringFormatInvalid);
            
            
            // Only int and long are supported; any other type throws, which protects against new
            // tags added to the map with other types.
            if (type == typeof(int))
            {
                var targetId = new Id { IdValue = ParseInt(idStr) };
                return targetId;
            }
            if (type == typeof(long))
            {
                var targetId = new Id { IdValue = ParseLong(idStr) };
                return targetId;
            }
            throw new IdParserException("The input type must be int or long.");
        }

        /// <summary>
        /// Parse the string to int
        /// </summary>
        /// <param name="intStr">The string to be parsed</param>
        /// <returns>The int value</returns>
        private static int ParseInt(string intStr)
        {
            int result;
            // TryParse uses the current culture and permits surrounding whitespace and a leading
            // sign; negative values are rejected here, and values beyond Int32 fail parsing.
            bool isIntFormat = Int32.TryParse(intStr, out result);
            if (!isIntFormat || result < 0) throw new IdParserException(Strings.IntValueInvalid);
            return result;
        }

        /// <summary>
        /// Parse the string to long
        /// </summary>
        /// <param name="longStr">The string to be parsed</param>
        /// <returns>The long value</returns>
        private static long ParseLong(string longStr)
        {
            long result;
            bool isLongFormat = Int64.TryParse(longStr, out result);
            // Same rule as ParseInt but for the range of Int64.
            if (!isLongFormat || result < 0) throw new IdParserException(Strings.LongValueInvalid);
            return result;
        }

        #endregion
    }
}

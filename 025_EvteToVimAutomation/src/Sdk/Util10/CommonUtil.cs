using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security;
using System.Text;
using System.Xml;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   public class CommonUtil
   {
      /// <summary>
      /// Delegate that compares the given parameters if they're equal.
      /// </summary>
      /// <typeparam name="T">The types of the parameters</typeparam>
      /// <param name="x">First parameter</param>
      /// <param name="y">Second parameter</param>
      /// <returns>true if the parameters are equal, false otherwise</returns>
      public delegate bool Equals<T>(T x, T y);

      /// <summary>
      /// Wraps null references to default instances of the Type type.
      /// </summary>
      public static T NullToDefault<T>(T obj) where T : new()
      {
         // For a value type T, obj is never null, so the argument is returned as is.
         if (obj == null)
            return new T();
         return obj;
      }

      /// <summary>
      /// Checks whether the specified type is Nullable.
      /// </summary>
      public static bool IsNullable(Type type)
      {
         // Only Nullable<T> types match; reference types return false.
         if (type.IsGenericType && type.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            return true;
         return false;
      }

      /// <summary>
      /// Cast each element of the source collection to the specified type.
      /// </summary>
      /// <exception cref="InvalidCastException">Thrown when an element cannot be cast to the specified type.</exception>
      public static List<TargetType> DowncastList<BaseType, TargetType>(IEnumerable<BaseType> objectList) where TargetType : BaseType
      {
         // Null input returns null, whereas UpcastList returns an empty list. An element that is
         // not a TargetType throws InvalidCastException partway through.
         List<TargetType> outputList = null;
         if (objectList != null)
         {
            outputList = new List<TargetType>();
            foreach (var obj in objectList)
            {
               TargetType castObj = (TargetType)obj;
               outputList.Add(castObj);
            }
         }

         return outputList;
      }

      /// <summary>
      /// Returns a stream with elements of the specified type from the source collection.
      /// </summary>
      /// <exception cref="InvalidCastException">Thrown when an element cannot be cast to the specified type.</exception>
      public static IEnumerable<TargetType> DowncastStream<BaseType, TargetType>(IEnumerable<BaseType> objectList) where TargetType : BaseType
      {
         // Casting happens lazily, so an invalid element throws only when enumeration reaches it.
         if (objectList != null)
         {
            foreach (var obj in objectList)
            {
               TargetType castObj = (TargetType)obj;
               yield return castObj;
            }
         }
      }

      /// <summary>
      /// Returns a stream that generates elements from the source collection
      /// </summary>
      public static IEnumerable<TargetType> UpcastStream<BaseType, TargetType>(IEnumerable<BaseType> objectList) where BaseType : TargetType
      {
         if (objectList != null)
         {
            foreach (var obj in objectList)
            {
               TargetType castObj = obj;
               yield return castObj;
            }
         }
      }

      public static List<TargetType> UpcastList<BaseType, TargetType>(IEnumerable<BaseType> objectList) where BaseType : TargetType
      {
         List<TargetType> outputList = new List<TargetType>();
         if (objectList != null)
         {
            foreach (var obj in objectList)
            {
               TargetType castObj = obj;
               outputList.Add(castObj);
            }
         }

         return outputList;
      }

      public static List<T> CreateSingleElementList<T>(T element)
      {
         return new List<T>(1) { element };
      }

      /// <summary>
      /// Converts the Source enumeration type to a destination type based on the names of the members of 
      /// a source enumeration.
      /// </summary>
      /// <typeparam name="OutputEnum">Destination enumeration type</typeparam>
      /// <param name="input">Source enumeration value.</param>
      /// <returns>The value of the destination enumeration.</returns>        
      public static OutputEnum ConvertEnumNameBased<OutputEnum>(object input)
      {
         // Names are matched ignoring case, and a name missing from OutputEnum throws
         // ArgumentException. A flags value whose ToString is "A, B" parses as the combination.
         return (OutputEnum)Enum.Parse(typeof(OutputEnum), input.ToString(), true);
      }

      /// <summary>
      /// Checks if specified value is one of specified collection values.
      /// </summary>
      /// <param name="possibleValues">Enum that holds possible string vales.</param>
      /// <param name="value">Value that should be checked.</param>
      /// <returns>True if value is in provided Enum, false otherwise.</returns>
      public static bool IsOneOf(IEnumerable<string> possibleValues, string value)
      {
         return CommonUtil.IsOneOf(possibleValues, value, false);
      }

      /// <summary>
      /// Checks if specified value is one of specified collection values.
      /// </summary>
      /// <param name="possibleValues">Enum that holds possible string vales.</param>
      /// <param name="value">Value that should be checked.</param>
      /// <param name="ignoreCase">If true the values comparison is case insensitive, otherwise it's case sensitive. </param>
      /// <returns>True if value is in provided Enum, false otherwise.</returns>
      public static bool IsOneOf(IEnumerable<string> possibleValues, string value, bool ignoreCase)
      {
         bool result = false;
         // Null possibleValues throws. With ignoreCase, a null value or entry throws on
         // ToLowerInvariant.
         foreach (var possibleValue in possibleValues)
         {
            var possibleValueForComparison = ignoreCase ? possibleValue.ToLowerInvariant() : possibleValue;
            var valueForComparison = ignoreCase ? value.ToLowerInvariant() : value;
            if (possibleValueForComparison == valueForComparison)
            {
               result = true;
               break;
            }
         }

         return result;
      }

      /// <summary>
      /// Finds a string in a collection which matches the specified string in a case insensitive manner.
      /// </summary>
      /// <param name="possibleValues">Collection to search a match in.</param>
      /// <param name="value">String to match.</param>
      /// <returns>The found instance or null.</returns>
      public static string GetMatchingString(IEnumerable<string> possibleValues, string value)
      {
         string result = null;
         foreach (var possibleValue in possibleValues)
         {
            // Returns the collection's own spelling of the first case-insensitive match.
            if (possibleValue.ToLowerInvariant() == value.ToLowerInvariant())
            {
               result = possibleValue;
               break;
            }
         }

         return result;
      }

      /// <summary>
      /// Replaces all invalid characters of the specified string with character '-'.
      /// </summary>
      public static string GetSafeFileName(string name)
      {
         string safeName = name;

         // The invalid set is platform-specific, so the same name can be changed on Windows and
         // kept on Linux.
         var invalidChars = Path.GetInvalidFileNameChars();
         foreach (var Char in invalidChars)
         {
            safeName = safeName.Replace(Char, '-');
         }

         return safeName;
      }

      /// <summary>
      /// Returns the list of distinct items of the collection, in their original order
      /// </summary>        
      public static List<T> Unique<T>(IEnumerable<T> collection)
      {
         var result = new List<T>();

         if (collection != null)
         {
            foreach (var item in collection)
            {
               // Contains uses default equality and scans the result, so the cost is quadratic in
               // the number of distinct items. The first occurrence wins.
               if (!result.Contains(item))
               {
                  result.Add(item);
               }
            }
         }

         return result;
      }

      /// <summary>
      /// Retrieves the first element of a collection.
      /// </summary>
      public static T FirstOrDefault<T>(IEnumerable<T> collection)
      {
         // Returns default both for null or empty input and for a first element equal to default,
         // so callers can't tell these apart.
         T item = default(T);

         if (collection != null)
         {
            using (IEnumerator<T> enumerator = collection.GetEnumerator())
            {
               if (enumerator.MoveNext())
               {
                  item = enumerator.Current;
               }
            }
         }

         return item;
      }


      /// <summary>
      /// Returns the list of items of the FirstCollection that are also found in the SecondCollection
      /// </summary>        
      public static List<T> Union<T>(IEnumerable<T> firstCollection, IEnumerable<T> secondCollection)
      {
         // Keeps the items of the first collection that also occur in the second, in
         // first-collection order and with its duplicates. Each item is compared with elem.Equals,
         // so a null item in the first collection throws.
         var result = new List<T>();

         if (firstCollection != null && secondCollection != null)
         {
            foreach (var elem in firstCollection)
            {
               foreach (var innerElem in secondCollection)
               {
                  if (elem.Equals(innerElem))
                  {
                     result.Add(elem);
                     break; //move to the outer element
                  }
               }
            }
         }

         return result;
      }

      public static T[] Section<T>(T[] firstCollection, T[] secondCollection)
      {

         // The default comparer calls Equals on the second-array element, so a null there throws.
         return CommonUtil.Section(
               firstCollection,
               secondCollection,
               delegate(T x, T y) { return x.Equals(y); });

      }

      /// <summary>
      ///  Calculates the section of two arrays
      /// </summary>
      /// <typeparam name="T">The type of the elementes from both arrays</typeparam>
      /// <param name="firstCollection">The first array</param>
      /// <param name="secondCollection">The second element</param>
      /// <param name="equalityComparer">The method that compares elements from both arrays</param>
      public static T[] Section<T>(T[] firstCollection, T[] secondCollection, Equals<T> equalityComparer)
      {

         var intermediateResultAsList = new List<T>();
         foreach (T item in firstCollection)
         {
            // The comparer is called with the second-array element first. Duplicates from the
            // first array are kept, and null arrays throw.
            if (Array.Exists(secondCollection, delegate(T obj) { return equalityComparer(obj, item); }))
            {
               intermediateResultAsList.Add(item);
            }
         }

         return intermediateResultAsList.ToArray();
      }

      /// <summary>
      /// Convert an array to a generic List 
      /// </summary>
      /// <typeparam name="T"> Type of the elements in the List </typeparam>
      /// <param name="array">The array to convert</param>
      [System.Diagnostics.DebuggerStepThrough]
      public static List<T> ConvertToList<T>(T[] array)
      {
         if (array != null)
            return new List<T>(array);

         return null;
      }

      /// <summary>
      /// Iterates the collection and returns a variable number of separate Partitions.
      /// </summary>
      /// <param name="stream">The collection to get partitions from.</param>
      /// <param name="maxElementCount">The maximum size of the returned partitions.</param>
      /// <returns>A new collection of at most the specified length containing elements from the source.</returns>
      public static IEnumerable<IEnumerable<T>> PartitionStream<T>(IEnumerable<T> stream, int maxElementCount)
      {
         // Each partition is a lazy Skip/Take over the source, and Count() runs again every round.
         // The source is therefore enumerated many times and must yield the same sequence each
         // time. Example: 5 elements with a maximum of 2 give [0,1], [2,3], [4]. A maximum of zero
         // or less yields no partitions.
         int index = 0;
         int elementsLeft = Math.Min(maxElementCount, stream.Count());
         while (elementsLeft > 0)
         {
            yield return stream.Skip(index).Take(elementsLeft);
            index += elementsLeft;
            elementsLeft = Math.Min(maxElementCount, stream.Count() - index);
         }
         yield break;
      }

      /// <summary>
      /// Enumerates the collection and returns an array filled with its elements.
      /// </summary>
      public static T[] CollectStreamToArray<T>(IEnumerable<T> collection)
      {
         T[] result = null;
         if (collection != null)
         {
            // An array input is returned as the same instance, not copied, so writes to the result
            // change the caller's array. Null input gives null, unlike CollectStreamToList.
            if (collection is T[])
            {
               result = (T[])collection;
            }
            else if (collection is List<T>)
            {
               result = ((List<T>)collection).ToArray();
            }
            else
            {
               List<T> tmpList = new List<T>();
               foreach (var item in collection)
               {
                  tmpList.Add(item);
               }
               result = tmpList.ToArray();
            }
         }
         return result;
      }

      /// <summary>
      /// (Possibly) enumerates the specified collection and returns a list filled with its elements.
      /// </summary>
      public static List<T> CollectStreamToList<T>(IEnumerable<T> collection)
      {
         var result = new List<T>();
         if (collection != null)
         {
            // A List input is returned as the same instance, not copied. Null input yields a new
            // empty list.
            if (collection is List<T>)
            {
               result = (List<T>)collection;
            }
            else
            {
               result = new List<T>(collection);
            }
         }
         return result;
      }

      /// <summary>
      /// Merges the content of two iterators into a single iterator
      /// </summary>
      /// <param name="fistIterator">The first iterator's content will be at the start of the new iterator</param>
      /// <param name="secondIterator">The second iterator's content will be at the end of the new iterator</param>
      [System.Diagnostics.DebuggerStepThrough]
      public static IEnumerable<T> ConcatenateIterators<T>(IEnumerable<T> fistIterator, IEnumerable<T> secondIterator)
      {
         // Lazy; a null second iterator throws only after the first is fully consumed.
         foreach (T firstObj in fistIterator)
         {
            yield return firstObj;
         }

         foreach (T secondObj in secondIterator)
         {
            yield return secondObj;
         }
      }

      public static Type GetPropertyType(PropertyInfo propertyInfo)
      {
         // Only one array level is unwrapped: int[][] yields int[].
         if (!propertyInfo.PropertyType.IsArray)
         {
            return propertyInfo.PropertyType;
         }
         else
         {
            return propertyInfo.PropertyType.GetElementType();
         }
      }

      /// <summary>
      /// Fetches the first attribute of type AttributeType from the propertyInfo.
      /// </summary>
      /// <typeparam name="AttributeType"> The type of the attribute</typeparam>
      /// <param name="propertyInfo">The extracted PropertyInfo</param>
      /// <returns>The attribute. If there's not such attribute, returns default(T).</returns>
      public static AttributeType GetAttribute<AttributeType>(PropertyInfo propertyInfo) where AttributeType : Attribute
      {
         AttributeType result = default(AttributeType);

         // When several attributes match, the first one returned by reflection is taken, and that
         // order is not specified.
         object[] attributes = propertyInfo.GetCustomAttributes(typeof(AttributeType), true);

         if (attributes.Length > 0)
         {
            result = (AttributeType)attributes[0];
         }

         return result;
      }

      /// <summary>
      /// Returns a list containgin all custom attributes of a given type for a given property
      /// </summary>
      public static List<AttributeType> GetAttributeList<AttributeType>(PropertyInfo propertyInfo) where AttributeType : Attribute
      {
         List<AttributeType> resultList;

         object[] attributes = propertyInfo.GetCustomAttributes(typeof(AttributeType), true);

         if (attributes != null && attributes.Length > 0)
         {
            resultList = CommonUtil.DowncastList<object, AttributeType>(attributes);
         }
         else
         {
            resultList = new List<AttributeType>();
         }

         return resultList;
      }

      public static bool CheckAttribute<AttributeType>(PropertyInfo propertyInfo) where AttributeType : Attribute
      {
         return CommonUtil.GetAttributeList<AttributeType>(propertyInfo).Count > 0;
      }

      /// <summary>
      /// Turns a version string into a float that orders releases. Dots after the first are
      /// dropped, so "6.7.3" becomes 6.73. A trailing "u" plus one digit adds 0.01 per update, so
      /// "4.1u1" becomes 4.1 + 0.01 = 4.11. A string that still fails to parse maps to 100, which
      /// ranks above every parsable version. The sum is rounded to four decimals so float noise
      /// such as 4.1f + 0.01f ends as 4.11.
      /// </summary>
      public static float ParseViApiVersion(string viApiVersion)
      {
         string viApiVersionFloatParsable;

         //4.x build4140313, where x is 0 or letter for update such as u
         int dotPosition = viApiVersion.IndexOf('.');

         if (dotPosition == -1)
         {
            viApiVersionFloatParsable = viApiVersion;
         }
         else
         {
            string digitsBeforeDot = viApiVersion.Substring(0, dotPosition);
            string digitsAfterDot = viApiVersion.Substring(dotPosition + 1);

            //ex:3 or 3u
            digitsAfterDot = digitsAfterDot.Replace(".", "");
            digitsAfterDot = digitsAfterDot.Replace("server", ""); //ex 4.1.0_server (for VAMI)
            viApiVersionFloatParsable = digitsBeforeDot + "." + digitsAfterDot; //4.3 or 4.3u or 4.3u1
         }

         int viApiVersionUpdateNumber = -1;
         // The out parameter overwrites the -1 above. Without a "u<digit>" suffix the update
         // number is 0 and the string is left unchanged.
         GetViApiVersionUpdateNumber(ref viApiVersionFloatParsable, out viApiVersionUpdateNumber);

         float result;

         if (!float.TryParse(viApiVersionFloatParsable, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
         {
            result = 100.0f;//the server is newer than the client
         }

         // assume that each release comes with fewer than 100 patches
         result = result + 0.01f * viApiVersionUpdateNumber;

         //third decimal makes difference
         return (float)Math.Round((double)(result), 4);
      }

      /// <summary>
      /// Get the number after u at the end (like 4.1u1)
      /// And remove the update from the input (4.1u1 > 4.1)
      /// </summary>
      private static void GetViApiVersionUpdateNumber(ref string viApiVersionFloatParsable, out int updateNumber)
      {
         updateNumber = 0;

         // Only a single digit directly after 'u' at the very end is recognised. A string of two
         // characters or fewer is left as is.
         if (viApiVersionFloatParsable.Length > 2)
         {
            int currentLength = viApiVersionFloatParsable.Length;
            string lastTwoChars = viApiVersionFloatParsable.Substring(currentLength - 2, 2);
            if (char.ToLowerInvariant(lastTwoChars[0]) == 'u' &&
               char.IsDigit(lastTwoChars[1]))
            {
               //expecting just one digit. Let's have some tolerance.
               updateNumber = lastTwoChars[1] - '0';

               //remove the last two chars from the viApiVersionFloatParsable
               viApiVersionFloatParsable = viApiVersionFloatParsable.Substring(0, currentLength - 2);
            }
         }
      }

      /// <summary>
      /// Convert SecureString to the clear text String.
      /// </summary>
      /// <param name="secureString">The value to be converted.</param>
      public static string ConvertSecureStringToString(SecureString secureString)
      {
         // The unmanaged BSTR copy is zeroed and freed in finally, even when reading it fails. The
         // returned managed string is an ordinary string and stays in memory until collected.
         IntPtr handle = Marshal.SecureStringToBSTR(secureString);

         try
         {
            return Marshal.PtrToStringBSTR(handle);
         }
         finally
         {
            Marshal.ZeroFreeBSTR(handle);
         }
      }

      /// <summary>
      /// Convert clear text String to the SecureString.
      /// </summary>
      /// <param name="str">The value to be converted.</param>
      public static SecureString ConvertStringToSecureString(string str)
      {
         // The returned SecureString is writable and is not disposed here, so the caller owns it.
         // A null argument throws in the foreach.
         SecureString secureString = new SecureString();

         foreach (char character in str)
         {
            secureString.AppendChar(character);
         }

         return secureString;
      }

      /// <summary>
      /// Convert clear text Char[] to the SecureString.
      /// </summary>
      /// <param name="str">The value to be converted.</param>
      public static SecureString ConvertStringToSecureString(char[] str)
      {
         SecureString secureString = new SecureString();

         foreach (char character in str)
         {
            secureString.AppendChar(character);
         }

         return secureString;
      }

      /// <summary>
      /// Capitalizes the first character of the string
      /// </summary>
      /// <param name="str">The string to capitalize</param>
      /// <returns>The result capitalized string</returns>
      public static string Capitalize(string str)
      {
         string result = str;
         if (!String.IsNullOrEmpty(str))
         {
            // char.ToUpper uses the current culture, so the result differs by locale (for example
            // Turkish 'i'). CapitalizeInvariant does not.
            result = char.ToUpper(str[0]) + str.Substring(1);
         }
         return result;
      }

      /// <summary>
      /// Capitalizes the first character of the string
      /// </summary>
      /// <param name="str">The string to capitalize</param>
      /// <returns>The result capitalized string</returns>
      public static string CapitalizeInvariant(string str)
      {
         string result = str;
         if (!String.IsNullOrEmpty(str))
         {
            result = char.ToUpperInvariant(str[0]) + str.Substring(1);
         }
         return result;
      }

      /// <summary>
      /// Loads a XmlDocument given it's string representation
      /// </summary>
      public static XmlDocument LoadXmlDocumentFromString(string str, bool preserveWhitespace = false, Encoding encoding = null)
      {
         if (encoding == null)
         {
            encoding = Encoding.Default;
         }

         // On .NET Core Encoding.Default is UTF-8. The bytes carry no BOM, so the reader assumes
         // UTF-8 unless an XML declaration names another encoding. A different encoding passed
         // here should match that declaration.
         using (MemoryStream input = new MemoryStream(encoding.GetBytes(str)))
         {
            // Disallow XML external entities for security
            // https://stackoverflow.com/questions/14433853/how-to-enable-dtdprocessing-when-using-xmltextreader-in-net-framework-4-5/14440523#14440523
            var readerSettings = new XmlReaderSettings
            {
               DtdProcessing = DtdProcessing.Prohibit,
               MaxCharactersFromEntities = 65536, // default value
            };

            // Because DTD processing is prohibited, any input containing a DOCTYPE fails with
            // XmlException instead of loading.
            using (XmlReader reader = XmlReader.Create(input, readerSettings))
            {
               XmlDocument xmlDoc = new XmlDocument
               {
                  PreserveWhitespace = preserveWhitespace,
               };
               // Reader and stream are disposed after Load. The returned document holds no
               // reference to them.
               xmlDoc.Load(reader);

               return xmlDoc;
            }
         }
      }

      /// <summary>
      /// Checks if the specified object is null or it is a collection with zero elements. Nested collections are not supported
      /// </summary>
      /// <returns>True if obj is null or a collection with zero elements, false otherwise</returns>
      public static bool IsEmpty(object obj)
      {
         bool isEmpty = false;
         if (obj == null)
         {
            isEmpty = true;
         }
         else
         {
            var col = obj as IEnumerable;
            if (col != null)
            {
               // col is typed IEnumerable, so this calls the IEnumerable overload instead of
               // recursing. A string is IEnumerable, so "" counts as empty.
               isEmpty = IsEmpty(col);
            }
         }
         return isEmpty;
      }

      /// <summary>
      /// Checks if the specified collection has at least one element.
      /// </summary>
      /// <returns>True if the collection has at least one element. False otherwise</returns>
      public static bool HasValue(IEnumerable collection)
      {
         return !IsEmpty(collection);
      }

      /// <summary>
      /// Checks if the collection is empty or null
      /// </summary>
      /// <returns>True if the collection has no elements or is null. False otherwise</returns>
      public static bool IsEmpty(IEnumerable collection)
      {
         if (collection == null) { return true; }

         // Only the first MoveNext is needed. For a one-shot sequence, that first element is
         // consumed and lost to the caller.
         foreach (var item in collection)
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// Returns a hash based on the string provided.
      /// It is to be used for usage reporting purposes.        
      /// </summary>
      public static int GetHashForUsageReporting(string s)
      {
         int hash;

         // MD5 over the UTF-16 bytes gives the same value across processes and runs, unlike
         // string.GetHashCode, which is randomized per process on .NET Core. Only the first four
         // digest bytes are used, read as a little-endian Int32 by BinaryReader. A null string
         // throws.
         byte[] encoded_src = System.Text.Encoding.Unicode.GetBytes(s);
         using (MemoryStream stream = new MemoryStream(MD5.Create().ComputeHash(encoded_src)))
         using (BinaryReader reader = new BinaryReader(stream))
         {
            hash = reader.ReadInt32();
         }

         return hash;
      }

      /// <summary>
      /// Checks that exactly one of the arguments is true.
      /// </summary>
      /// <param name="bools">
      /// Parameter array argument can be passed either
      /// as multiple bool arguments:
      /// ExactlyOneIsTrue(bool1, bool2, bool3)
      /// or as an array of bools:
      /// bool[] bools = {bool1, bool2, bool3};
      /// ExactlyOneIsTrue(bools);
      /// </param>
      public static bool ExactlyOneIsTrue(params bool[] bools)
      {
         // An empty argument list returns false.
         return Array.FindAll(bools, b => b).Length == 1;
      }

      /// <summary>
      /// Adds an element at the end of an array.
      /// </summary>
      /// <remarks>
      /// This method doesn't do range check.
      /// </remarks>
      public static void AppendValue<T>(ref T[] array, T element)
      {
         // Null and empty arrays both become a one-element array. The reference is always replaced
         // with a new array, so other holders of the old array don't see the element.
         if (HasValue(array))
         {
            List<T> lst = new List<T>(array);
            lst.Add(element);
            array = lst.ToArray();
         }
         else
         {
            array = new T[] { element };
         }
      }

      /// <summary>
      /// Creates an iterator that generates the content of all streams continuously
      /// </summary>
      public static IEnumerable<T> JoinStreams<T>(params IEnumerable<T>[] streams)
      {
         if (HasValue(streams))
         {
            // Null streams in the list are skipped, and enumeration is lazy.
            foreach(IEnumerable<T> enm in streams)
            {
               if (enm != null)
               {
                  foreach(T item in enm)
                  {
                     yield return item;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Dispatches the items in the source list into the outputLists hierarchy-preserving
      /// </summary>
      public static void DispatchItemsByType(IList list, params IList[] outputLists)
      {
         if (IsEmpty(list))
         {
            // if source is empty, we can return immediately
            return;
         }

         if (IsEmpty(outputLists))
         {
            // no destination lists are described so we can't dispatch anything
            throw new ArgumentException("Specify at least one output list!");
         }

         // get the generic types of the target lists
         List<KeyValuePair<Type, IList>> desiredArgumentTypes = new List<KeyValuePair<Type, IList>>();
         foreach (var outputList in outputLists)
         {
            // Only the runtime type of the output list is inspected, and it must have exactly one
            // generic argument. A List<T> works, but a non-generic subclass of it or a null entry
            // is rejected.
            var outputListGenericTypes = outputList != null ? outputList.GetType().GetGenericArguments() : null;
            if (outputListGenericTypes == null || outputListGenericTypes.Length != 1)
            {
               // we can't work with a type other than "IList<T>" where T is the exact type of the items
               // that will be dispatched in the list
               throw new ArgumentException("The specified output list must be an instance of an IList<T> derived class.");
            }
            else if (desiredArgumentTypes.Exists(kvp => kvp.Key == outputListGenericTypes[0]))
            {
               throw new ArgumentException("The specified output lists cannot be of the same type.");
            }

            desiredArgumentTypes.Add(
               new KeyValuePair<Type, IList>(outputListGenericTypes[0], outputList));
         }

         // send the items
         foreach (var obj in list)
         {
            // A null item throws NullReferenceException here. Items added before any exception
            // stay in their lists.
            Type itemType = obj.GetType();
            // Candidates are every output list whose element type accepts the item. For example,
            // with List<object> and List<string>, a string matches both and an int matches only
            // the object list.
            var candidateOutputLists = desiredArgumentTypes.FindAll(kvp => kvp.Key.IsAssignableFrom(itemType));
            if (candidateOutputLists.Count == 0)
            {
               // this will happen if the type of the object in question doesn't match with any
               // of the specified output lists
               throw new ArgumentException("None of the specified output lists is compatible with type " + itemType.FullName);
            }

            IList resultOutput = candidateOutputLists[0].Value;
            if (candidateOutputLists.Count > 1)
            {
               // there are more than one candidate output list. Destination will be determined
               // by the type hierarchy of the output list types. In this case the destination
               // list's specification is the most derived type
               Type mostDerivedObjectType = candidateOutputLists[0].Key;
               // The winner is the most derived candidate. Two candidates on separate branches,
               // such as two unrelated interfaces the item implements, cause an exception.
               for (int i = 1; i < candidateOutputLists.Count; i++)
               {
                  var currentCandidate = candidateOutputLists[i];
                  if (mostDerivedObjectType.IsAssignableFrom(currentCandidate.Key))
                  {
                     // we have a better candidate for the destination (i.e. a more derived type)
                     mostDerivedObjectType = currentCandidate.Key;
                     resultOutput = currentCandidate.Value;
                  }
                  else if (!currentCandidate.Key.IsAssignableFrom(mostDerivedObjectType))
                  {
                     // we have two output lists but their types don't match on the same hierarchy axis
                     // so there's no way to determine the destination for the item
                     throw new ArgumentException("Unable to determine the destination list for type " + itemType.FullName);
                  }
               }
            }

            // we should have found one and most derived output list by now so
            // dispatch the item into it
            resultOutput.Add(obj);
         }
      }

      public static ReadOnlyCollection<T> AsReadOnly<T>(IList<T> list)
      {
         if (list == null)
         {
            return null;
         }

         // The wrapper is a view, not a copy, so later changes to list show through.
         return new ReadOnlyCollection<T>(list);
      }
   }
}

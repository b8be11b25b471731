/*
 * Keeps string settings in one static dictionary shared by every instance, loaded once from a file
 * in isolated storage and written back in full on each change. A reader-writer lock lets Get calls
 * run together while Put has sole access, both to the dictionary and to the file write.
 */
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Threading;

namespace Zennerio.Mobile.Logic
{
    public class Settings
    {
        public const string MobileId = "MobileId";
        public const string MemberId = "MemberId";
        public const string AcceptedOn = "AcceptedOn";
        public const string Latitude = "Lat";
        public const string Longitude = "Long";
        public const string EmailAddress = "EmailAddress";
        public const string FirstName = "FirstName";
        public const string LastName = "LastName";
        public const string SiteSkinId = "SiteSkinId";
        public const string Token = "Token";
        public const string CardAddAsked = "CardAddAsked";
        public const string MyGuid = "MyGuid";
        public const string APIServerIndex = "APIServerIndex";

        private static readonly IsolatedStorageFile LocalStorage = null;
        private static readonly IDictionary<string, string> InternalStorage = new Dictionary<string, string>();

        private static readonly ReaderWriterLockSlim DaLock = new ReaderWriterLockSlim();

        static Settings()
        {
            // The file is read in 2048-byte chunks until Read returns 0, and all chunks are joined
            // before deserializing.
            var buffer = new byte[2048];
            // grab the isolated storage here...
            LocalStorage = IsolatedStorageFile.GetUserStoreForAssembly();

            // open settings file...
            using(var fs = LocalStorage.OpenFile("settings.dat", FileMode.OpenOrCreate))
            {
                var list = new List<byte>();
                var bytesRead = 0;
                do
                {
                    bytesRead = fs.Read(buffer, 0, buffer.Length);

                    // only merge the part of the array that was READ...
                    list.AddRange(buffer.Take(bytesRead));
                } while(bytesRead>0);

                // then deserialize...
                if(list.Count > 0)
                {
                    // If the bytes do not deserialize, the empty dictionary from the field
                    // initializer stays in place; a new or empty file skips this step.
                    try
                    {
                        InternalStorage = Zennerio.Mobile.Api.ApiHelper.CustomSerializer.Deserialize<IDictionary<string, string>>(new MemoryStream(list.ToArray()));
                    }
                    catch
                    {
                        
                    }                    
                }
            }
        }

        public string Get(string key)
        {
            DaLock.EnterReadLock();
            try
            {
                // A missing key yields an empty string rather than null.
                return InternalStorage.ContainsKey(key) ? InternalStorage[key] : string.Empty;
            }
            finally
            {
                DaLock.ExitReadLock();
            }
        }

        public void Put(string key, string value)
        {
            DaLock.EnterWriteLock();
            try
            {
                InternalStorage[key] = value;
                // Save runs inside the write lock, so readers wait for the whole file to be
                // rewritten and two Puts cannot interleave their writes.
                Save();
            }
            finally
            {
                DaLock.ExitWriteLock();
            }
        }

        private void Save()
        {
            // The old file is deleted first because OpenOrCreate does not truncate, and a shorter
            // new payload would otherwise leave stale bytes at the end.
            if (LocalStorage.FileExists("settings.dat"))
            {
                LocalStorage.DeleteFile("settings.dat");
            }

            // open settings file...
            using (
                IsolatedStorageFileStream fs = LocalStorage.OpenFile("settings.dat", FileMode.OpenOrCreate)
                )
            {
                // serialize...
                var serializedBytes = Api.ApiHelper.CustomSerializer.Serialize(InternalStorage);
                fs.Write(serializedBytes, 0, serializedBytes.Length);
            }            
        }
    }
}

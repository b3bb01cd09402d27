using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelleVo
{
	public interface ISSFileManager
	{
		/// <summary>
		/// Callers pass a shared lock object so reads and writes to the cache file do not
		/// interleave.
		/// </summary>
		string ReadFile (object lck);
		void WriteFile (string content, object lck);
	}





	/// <summary>
	/// This is the entry point for the shared code.
	/// It provides a layer in order to read/save JSON file.
	/// Use this class to initialise all the parameters and to get the singleton.
	/// </summary>
	public class SSDataManager
	{
		public SSDataManager ()
		{
		}


		/// <summary>
		/// MANDATORY
		/// FileManager is an interface that needs to be implemented from the specific platform.
		/// The implementation is injected here, at the initialisation.
		/// </summary>
		/// <value>The file manager.</value>
		public static ISSFileManager FileManager {
			get;
			set;
		}




		/// <summary>
		/// Initialize this SSDataManager instance with a FileManager
		/// FileManager is a class which is platform-specific implementation that can save/read
		/// JSON files. This instantiation is a singleton.
		/// </summary>
		/// <param name="fm">Implementation of the FileManager interface (platform-specific)</param>
		public static SSDataManager Initialize (ISSFileManager fm)
		{
			// Each call replaces the instance and the static FileManager; earlier references keep
			// the old instance.
			instance = new SSDataManager ();
			FileManager = fm;
			return instance;

		}


		/// <summary>
		/// Gets the instance of the singleton.
		/// </summary>
		/// <returns>The instance.</returns>
		public static SSDataManager GetInstance ()
		{
			if (instance == null) {
				// Initialize must run before any GetInstance call.
				throw new Exception ("SSDataManager has not been initialized");
			}
			return instance;
		}





		/// <summary>
		/// Utility Read file which parses the whole JSON file searching for stores.
		/// </summary>
		/// <returns>The shops list. Null if the list is not found</returns>
		public List<SSStore> ReadShopsListFile ()
		{
			string content = FileManager.ReadFile (lck);
			List<SSStore> stores = null;
            if (content != null)
            {
    			try {
	    			JObject obj = JsonConvert.DeserializeObject<JObject> (content);
		    		// Expects a top-level "stores" array; a missing key or bad JSON is caught and
		    		// gives null.
		    		stores = JsonConvert.DeserializeObject<List<SSStore>> (obj ["stores"].ToString ());
			    }
    			catch (Exception) {
	    			// A corrupt file is treated the same as no file.
	    			return null;
		    	}
            }
			return stores;
		}

		public string ReadMD5Stores()
        {
            string md5 = string.Empty;
            try
            {
                string content = FileManager.ReadFile(lck);
                if (content != null)
                {
                    JObject obj = JObject.Parse(content);
                    // A missing md5_stores key throws inside the try, giving an empty string.
                    md5 = obj["md5_stores"].ToString();
                }
            }
            catch (Exception)
            {
                return md5;
            }
            return md5;
        }




		/// <summary>
		/// Utility Read file
		/// </summary>
		/// <returns>The whole json file.</returns>
		public string ReadFile ()
		{
			return FileManager.ReadFile (lck);
		}




		/// <summary>
		/// Utility to write the jsonDb file and save to disk.
		/// It is thread safe.
		/// </summary>
		/// <param name="content">Content of the file.</param>
		public void WriteFile (string content)
		{
			FileManager.WriteFile (content, lck);
		}


		private static SSDataManager instance = null;

		/// <summary>
		/// Static, so every SSDataManager instance shares one lock.
		/// </summary>
		private static object lck = new object ();


	}
}

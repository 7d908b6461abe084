using System;
using VALNOVEL.Core;
using VALNOVEL.Core.BL;

namespace VALNOVEL.Android.VO_OBTATIA.Core.Android
{
    public class CacheManagerAndroid : CacheManager
    {
        public CacheManagerAndroid(SettingsProvider settings) : base(settings)
        {
        }

        public override string GetCacheDir()
        {
            return Environment.GetFolderPath (Environment.SpecialFolder.Personal);
        }

        public override string GetPathToImage (string filename)
        {
            // Appends the name straight after the images path; no separator is added here.
            return "file://" + GetImagesPath () + filename;
        }
    }
}

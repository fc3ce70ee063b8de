/*
 * Holds the current project's name, path and unit choice in one lazily created instance that every
 * caller shares.
 */
using System;
namespace RaldeLia
{
    public sealed class GeneralInfo
    {
        private static volatile GeneralInfo instance;
        private static object syncRoot = new Object();
        public string ProjectName { get; set; }
        public string ProjectPath { get; set; }
        public bool IsUnitEnglish { get; set; }
        private GeneralInfo() { }
        public static GeneralInfo Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new GeneralInfo();
                    }
                }
                return instance;
            }
        }
    }
}

// Stand-in for CommonLocalization: the program's translated user texts.
using System;

namespace CommonLocalization
{
    public sealed class LocalizationManager
    {
        private static readonly LocalizationManager Manager = new LocalizationManager();

        public static LocalizationManager Instance()
        {
            return Manager;
        }

        public object Translate(string key)
        {
            throw new NotImplementedException("Translated texts come with flashing and recovery.");
        }
    }
}

/*
 * Holds the application's chosen display language as one shared static value.
 */
using System;

namespace DevOpt
{
    public class LanguageHelper
    {
        public enum Language
        {
            English,
            Chinese
        }

        public static Language AppLanguage { get; set; }
    }
}

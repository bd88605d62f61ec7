/*
 * Loads every config table on construction and exposes the newest instance through a static
 * accessor, while isWP8 picks which JSON parser ConfigFile uses.
 */
using System;

namespace JsonConfig
{
    public class ClientConfigs : PublicConfigs
    {
        private static ClientConfigs self;
        public static Boolean isWP8 = false;

        public ClientConfigs()
        {
            self = this;

            Load();
        }

        public static ClientConfigs Self
        {
            get { return self; }
        }

        protected override void Load()
        {
            base.Load();
        }
    }
}

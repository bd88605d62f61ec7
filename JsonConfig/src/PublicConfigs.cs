/*
 * Owns one ConfigFile per game table and fills them from fixed paths. The tables are created empty
 * with the object, and nothing is read until a subclass calls the protected Load, as ClientConfigs
 * does from its constructor. Getters expose each table, and four helpers copy a table's items into
 * a typed list.
 */
using System.Collections.Generic;

namespace JsonConfig
{
    public class PublicConfigs
    {
        /// <summary>
        /// Field initializers run before any constructor body, so Load never sees a null table.
        /// </summary>
        private ConfigFile cfgBullet = new ConfigFile();
        private ConfigFile cfgDefener = new ConfigFile();
        private ConfigFile cfgFloor = new ConfigFile();
        private ConfigFile cfgMonster = new ConfigFile();
        private ConfigFile cfgProp = new ConfigFile();
        private ConfigFile cfgSkill = new ConfigFile();
        private ConfigFile cfgStrength = new ConfigFile();
        private ConfigFile cfgTollgate = new ConfigFile();
        private ConfigFile cfgDialog = new ConfigFile();


        public PublicConfigs()
        {
        }

        public ConfigFile CfgBullet
        {
            get{ return cfgBullet; }
        }

        public ConfigFile CfgDefener
        {
            get { return cfgDefener; }
        }

        public ConfigFile CfgFloor
        {
            get { return cfgFloor; }
        }

        public ConfigFile CfgMonster
        {
            get { return cfgMonster; }
        }

        public ConfigFile CfgProp
        {
            get { return cfgProp; }
        }

        public ConfigFile CfgSkill
        {
            get { return cfgSkill; }
        }

        public ConfigFile CfgStrength
        {
            get { return cfgStrength; }
        }

        public ConfigFile CfgTollgate
        {
            get { return cfgTollgate; }
        }

        public ConfigFile CfgDialog
        {
            get { return cfgDialog; }
        }

        /// <summary>
        /// Each call's result is ignored, so a missing, empty or malformed file leaves that table
        /// empty (or partly filled at a duplicate id) and loading goes on with the next file.
        /// Calling Load again on the same instance re-adds ids already present, so those tables'
        /// loads fail.
        /// </summary>
        protected virtual void Load()
        {
            // Each table is parsed with the item type that matches its file, and FindItem on that
            // table must use the same type or its cast throws.
            cfgBullet.Load<BulletItem>("ConfigFile/params_bullet");
            cfgDefener.Load<DefenderItem>("ConfigFile/params_defender");
            cfgFloor.Load<FloorItem>("ConfigFile/params_floor");
            cfgMonster.Load<MonsterItem>("ConfigFile/params_monster");
            cfgProp.Load<PropItem>("ConfigFile/params_prop");
            cfgSkill.Load<SkillItem>("ConfigFile/params_skill");
            cfgStrength.Load<StrengthItem>("ConfigFile/params_strength");
            cfgTollgate.Load<TollgateItem>("ConfigFile/params_tollgate");
            cfgDialog.Load<DialogItem>("ConfigFile/params_dialog");
        }

        public List<TollgateItem> GetAllTollgate()
        {
            // A new list is built on each call, so callers can change it without touching the
            // table; its order is the dictionary's enumeration order.
            List<TollgateItem> list = new List<TollgateItem>();

            foreach (BaseItem baseItem in cfgTollgate.GetAllItem().Values)
            {
                // The cast holds because Load fills this table only as TollgateItem.
                TollgateItem item = (TollgateItem)baseItem;
                list.Add(item);
            }

            return list;
        }

        public List<StrengthItem> GetAllStrengthItem()
        {
            List<StrengthItem> list = new List<StrengthItem>();

            foreach (BaseItem baseItem in cfgStrength.GetAllItem().Values)
            {
                StrengthItem item = (StrengthItem)baseItem;
                list.Add(item);
            }

            return list;
        }

        public List<SkillItem> GetAllSkillItem()
        {
            List<SkillItem> list = new List<SkillItem>();

            foreach (BaseItem baseItem in cfgSkill.GetAllItem().Values)
            {
                SkillItem item = (SkillItem)baseItem;
                list.Add(item);
            }

            return list;
        }

        public List<DefenderItem> GetAllDefenderItem()
        {
            List<DefenderItem> list = new List<DefenderItem>();

            foreach (BaseItem baseItem in cfgDefener.GetAllItem().Values)
            {
                DefenderItem item = (DefenderItem)baseItem;
                list.Add(item);
            }

            return list;
        }
    }
}

/*
 * Data contracts for the JSON tables. Each field marked DataMember is read from the JSON key of
 * the same name, because no Name is given, and a key absent from the file leaves the field at its
 * default, which is null for strings and lists. Item classes derive from BaseItem so ConfigFile
 * can index them, while FloorContent, PropContent and StrenthValue appear only nested inside
 * items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace JsonConfig
{
	/// <summary>
	/// ConfigFile reads only this id, and it must be unique within a file, or loading that table
	/// fails at the duplicate.
	/// </summary>
	[DataContract]
	public class BaseItem
	{
		[DataMember]
		public int id;
	}

    /// <summary>
    /// Inherits id from BaseItem, so each bullet row is keyed by that value, and the other members
    /// are plain values with no range checks.
    /// </summary>
    [DataContract]
    public class BulletItem : BaseItem
    {
        [DataMember]
        public String name;
        [DataMember]
        public String prefab;
        [DataMember]
        public String effect_path;
        [DataMember]
        public int attack;
        [DataMember]
        public int attack_add;
        [DataMember]
        public int bomb;
        [DataMember]
        public int bomb_range;
        [DataMember]
        public int critical;
        [DataMember]
        public int level;
        [DataMember]
        public int speed;
    }

    /// <summary>
    /// DefenderItem objects come back from PublicConfigs.GetAllDefenderItem, and bullet holds a
    /// JSON array of numbers.
    /// </summary>
    [DataContract]
    public class DefenderItem : BaseItem
    {
        [DataMember]
        public string name;
        [DataMember]
        public string resid;
        [DataMember]
        public string prefab;
        [DataMember]
        public int level;
        [DataMember]
        public List<int> bullet;
        [DataMember]
        public int life;
        [DataMember]
        public int life_add;
        [DataMember]
        public int atk_speed;
        [DataMember]
        public int atk_speed_add;
        [DataMember]
        public string info;
        [DataMember]
        public int price;
    }

    [DataContract]
    public class DialogItem : BaseItem
    {
        [DataMember]
        public int position;
        [DataMember]
        public string text;
    }

    [DataContract]
    public class FloorContent
    {
        [DataMember]
        public int x;
        [DataMember]
        public int y;
        [DataMember]
        public int monster_id;
    }

    [DataContract]
    public class FloorItem : BaseItem
    {
        [DataMember]
        public int type;
        /// <summary>
        /// Each element is a nested object with x, y and monster_id keys, read as FloorContent.
        /// </summary>
        [DataMember]
        public List<FloorContent> floorContent;
        [DataMember]
        public int level;
    }

    [DataContract]
    public class MonsterItem : BaseItem
    {
        [DataMember]
        public string name;
        [DataMember]
        public string prefab;
        [DataMember]
        public List<int> bullet;
        [DataMember]
        public int life;
        [DataMember]
        public int atk_speed;
        [DataMember]
        public int mov_speed;
        [DataMember]
        public int boss;
        [DataMember]
        public int distance;
        [DataMember]
        public List<int> gold;
        [DataMember]
        public int life_add;
    }

    [DataContract]
    public class PropContent
    {
        [DataMember]
        public int type;
        [DataMember]
        public int id;
        [DataMember]
        public int num;
    }

    [DataContract]
    public class PropItem : BaseItem
    {
        [DataMember]
        public string name;
        [DataMember]
        public string prefab;
        [DataMember]
        public int cost;
        /// <summary>
        /// Nested objects read as PropContent are not keyed by id, so ConfigFile never indexes
        /// their id field.
        /// </summary>
        [DataMember]
        public List<PropContent> content;
    }

    [DataContract]
    public class SkillItem : BaseItem
    {
        [DataMember]
        public string name;
        [DataMember]
        public string info;
        [DataMember]
        public string effect;
        [DataMember]
        public int value;
        [DataMember]
        public int times;
    }

    [DataContract]
    public class StrengthItem : BaseItem
    {
        [DataMember]
        public string name;
        [DataMember]
        public string info;
        [DataMember]
        public int type;
        /// <summary>
        /// Each element is an object with value and cost keys, and the JSON key must be spelled
        /// exactly as this field for the list to fill.
        /// </summary>
        [DataMember]
        public List<StrenthValue> strenth_value;
    }

    [DataContract]
    public class StrenthValue
    {
        [DataMember]
        public int value;
        [DataMember]
        public int cost;
    }

    [DataContract]
    public class TollgateItem : BaseItem
    {
        [DataMember]
        public string name;
        [DataMember]
        public List<int> monster;
        [DataMember]
        public int pre_id;
        [DataMember]
        public string resid;
        [DataMember]
        public List<int> gold;
        /// <summary>
        /// dialog1 and dialog2 are separate keys, each with its own array of numbers.
        /// </summary>
        [DataMember]
        public List<int> dialog1;
        [DataMember]
        public List<int> dialog2;
    }
}

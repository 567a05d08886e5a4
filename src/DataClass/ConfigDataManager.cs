/*
 * Provides a generic base for lookup tables plus the record types they hold. A concrete manager
 * passes itself as T and its record type as T2. The static field builds one shared instance the
 * first time that manager type is used. That instance's constructor calls the overridden Init,
 * which fills allDatas keyed by record id.
 */
using System.Collections.Generic;

namespace DataClass
{
    public abstract class ConfigDataManager<T, T2> where T : new()
    {
        /// <summary>
        /// Static per closed generic type, so each concrete manager gets its own instance, built on
        /// first access to that type.
        /// </summary>
        protected static T instance = new T();
        protected string name;
        /// <summary>
        /// The returned instance is already filled; a manager made with new instead builds its own
        /// separate table.
        /// </summary>
        public static T Instance()
        {

            return instance;
        }

        /// <summary>
        /// Base field initializers run before the constructor body, so this map exists when Init
        /// runs; Dictionary.Add throws on a repeated id.
        /// </summary>
        public Dictionary<int, T2> allDatas = new Dictionary<int, T2>();
        public ConfigDataManager()
        {
            // A virtual call from a constructor reaches the derived override before any derived
            // constructor body runs.
            Init();
        }
        public virtual void Init()
        {

        }
    }
    /// <summary>
    /// All ConfigFloorN types share this shape: id is the row key and grids holds that row's cells
    /// by column.
    /// </summary>
    public class ConfigFloor0
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor1
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor10
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor11
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor12
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor13
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor14
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor15
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor16
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor17
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor18
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor19
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor2
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor20
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor21
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor22
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor23
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor24
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor3
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor4
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor5
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor6
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor7
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor8
    {
        public int id;
        public int[] grids;
    }
    public class ConfigFloor9
    {
        public int id;
        public int[] grids;
    }
    public class ConfigMonster
    {
        public int id;
        public string name;
        public int attack;
        public int defence;
        public int speed;
        public int hp;
        public int money1;
        public int money2;
        public int skill;
    }
    public class ConfigSkill
    {
        public int id;
        public string name;
        public string desc;
    }
}

/*
 * Builds the fixed skill table: Init creates a ConfigSkill for each id from 1 to 14, gives it a
 * name and a description text, adds it to the inherited allDatas under its id, and calls base.Init
 * once all fourteen are in.
 */
using UnityEngine;

namespace DataClass
{
    /// <summary>
    /// 配置管理者，管理Skill配置数据
    /// </summary>
    public class ConfigSkillManager : ConfigDataManager<ConfigSkillManager, ConfigSkill>
    {
        /// <summary>
        /// Fills the skill table with ids 1 to 14, no gaps. ConfigMonster.skill values refer to
        /// these ids, so renumbering here changes which skill each monster has.
        /// </summary>
        public override void Init()
        {
            // Set before any entry is built, as in the monster table, and not read again within
            // this method.
            name = "ConfigSkill";

            // The null start value is replaced on the next line; each entry gets its own new
            // object, so records already stored in allDatas are not altered when data is
            // reassigned.
            ConfigSkill data = null;
            data = new ConfigSkill();
            data.id = 1;
            data.name = "先攻";
            data.desc = "战斗开始时立刻攻击";
            // The key is always the record's own id field, so key and record agree.
            allDatas.Add(data.id, data);

            data = new ConfigSkill();
            data.id = 2;
            data.name = "魔攻";
            data.desc = "攻击无视防御造成全额伤害";
            allDatas.Add(data.id, data);

            data = new ConfigSkill();
            data.id = 3;
            data.name = "坚固";
            data.desc = "每次被攻击只能受到1点伤害";
            allDatas.Add(data.id, data);

            data = new ConfigSkill();
            data.id = 4;
            data.name = "二连击";
            data.desc = "行动时连续攻击2次";
            allDatas.Add(data.id, data);

            data = new ConfigSkill();
            data.id = 5;
            data.name = "三连击";
            data.desc = "行动时连续攻击3次";
            allDatas.Add(data.id, data);

            data = new ConfigSkill();
            data.id = 6;
            data.name = "吸血";
            // Skills 6 and 9 have descriptions of the same kind that differ only in the
            // percentage, 50 against 100; a ConfigSkill here carries just id, name and desc, so
            // that difference exists only as text.
            data.desc = "攻击时回复造成伤害的50%的生命值";
            allDatas.Add(data.id, data);

            data = new ConfigSkill();
            data.id = 7;
            data.name = "越战越勇";
            data.desc = "攻击后增加自身攻击力1%的攻击力";
            allDatas.Add(data.id, data);

            data = new ConfigSkill();
            data.id = 8;
            data.name = "攻击反噬";
            data.desc = "攻击后损失最大生命值5%的生命";
            allDatas.Add(data.id, data);

            data = new ConfigSkill();
            data.id = 9;
            data.name = "加强吸血";
            data.desc = "攻击时回复造成伤害的100%的生命值";
            allDatas.Add(data.id, data);

            data = new ConfigSkill();
            data.id = 10;
            data.name = "遇强则强";
            data.desc = "攻击力增加玩家的攻击力一半的数值";
            allDatas.Add(data.id, data);

            data = new ConfigSkill();
            data.id = 11;
            data.name = "自爆";
            data.desc = "战斗结束后,对玩家造成300的伤害";
            allDatas.Add(data.id, data);

            data = new ConfigSkill();
            data.id = 12;
            data.name = "绝地反击";
            data.desc = "生命值低于10%时,攻击力翻倍";
            allDatas.Add(data.id, data);

            data = new ConfigSkill();
            data.id = 13;
            data.name = "反伤";
            data.desc = "将受到的伤害的50%反弹给对方";
            allDatas.Add(data.id, data);

            data = new ConfigSkill();
            data.id = 14;
            data.name = "不死之身";
            data.desc = "战斗开始的2s内无法受到任何伤害";
            allDatas.Add(data.id, data);

            // Called after the fourteenth entry is added, so the base Init sees the full table.
            base.Init();
        }
    }
}

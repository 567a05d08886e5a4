/*
 * Builds the fixed monster table in code: Init creates one ConfigMonster per entry, fills its id,
 * name, attack, defence, speed, hp, money1, money2 and skill from literals, and adds it to the
 * inherited allDatas collection under its id. The skill field links each monster to the ids that
 * ConfigSkillManager.Init registers, with 0 for a monster that has no skill. The inherited name is
 * set before any entry is built, and base.Init is called only after the last entry is added. No
 * other state is read or written; every value comes from this method.
 */
using UnityEngine;

namespace DataClass
{
    /// <summary>
    /// 配置管理者，管理Monster配置数据
    /// </summary>
    public class ConfigMonsterManager : ConfigDataManager<ConfigMonsterManager, ConfigMonster>
    {
        public override void Init() 
        {
            // The inherited name field gets the table name before any entry is added; nothing
            // later in this method reads it.
            name = "ConfigMonster";

            // One variable serves every entry, but each block assigns a fresh ConfigMonster before
            // setting fields, so the object already handed to allDatas is left alone; setting
            // fields without the new line would overwrite the previous monster's stored values and
            // put that one object under two keys.
            ConfigMonster data = null;
            data = new ConfigMonster();
            data.id = 100;
            data.name = "塞克洛托尔星怪";
            data.attack = 8;
            data.defence = 0;
            data.speed = 15;
            data.hp = 35;
            // money2 is never below money1 in any entry; the two are equal for the first seven
            // monsters and first differ at id 107, with 4 and 5.
            data.money1 = 1;
            data.money2 = 1;
            // skill 0 matches no id in the ConfigSkill table, whose ids run from 1 to 14.
            data.skill = 0;
            // Every Add uses the record's own id field as its key, so key and record agree; the
            // ids run from 100 to 132 with one gap, and each is used once.
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 101;
            data.name = "白噬巨蠕虫";
            data.attack = 15;
            data.defence = 4;
            data.speed = 15;
            data.hp = 40;
            data.money1 = 1;
            data.money2 = 1;
            // Seven entries use skill 0: ids 100, 101, 104, 106, 121, 122 and 129.
            data.skill = 0;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 102;
            data.name = "蓝噬巨蠕虫";
            data.attack = 20;
            data.defence = 3;
            data.speed = 15;
            data.hp = 45;
            data.money1 = 2;
            data.money2 = 2;
            // Nonzero skill values are ids registered by ConfigSkillManager.Init. Every id from 1
            // to 14 is used by at least one monster here, so removing a skill entry leaves those
            // monsters with an id that has no skill.
            data.skill = 4;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 103;
            data.name = "黄噬巨蠕虫";
            data.attack = 30;
            data.defence = 11;
            data.speed = 15;
            data.hp = 80;
            data.money1 = 2;
            data.money2 = 2;
            // A skill id can be shared: 4 is used by ids 102, 103, 120 and 131, and 7 by ids 109,
            // 123, 124 and 125.
            data.skill = 4;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 104;
            data.name = "白人形蠕虫";
            data.attack = 40;
            data.defence = 1;
            data.speed = 20;
            data.hp = 35;
            data.money1 = 3;
            data.money2 = 3;
            data.skill = 0;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 105;
            data.name = "红噬巨蠕虫";
            // Stats do not rise strictly with id: 105 has less attack than 104 (35 against 40) but
            // more defence and hp (15 against 1, 80 against 35), so list order is not a strength
            // ranking.
            data.attack = 35;
            data.defence = 15;
            data.speed = 20;
            data.hp = 80;
            data.money1 = 3;
            data.money2 = 3;
            data.skill = 5;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 106;
            data.name = "白空鬼";
            data.attack = 50; 
            data.defence = 20;
            data.speed = 25;
            data.hp = 100;
            data.money1 = 4;
            data.money2 = 4;
            data.skill = 0;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 107;
            data.name = "蓝人形蠕虫 ";
            data.attack = 40;
            data.defence = 30;
            data.speed = 20;
            data.hp = 120;
            data.money1 = 4;
            data.money2 = 5;
            data.skill = 5;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 108;
            data.name = "黄人形蠕虫 ";
            data.attack = 60; 
            data.defence = 20;
            data.speed = 25;
            data.hp = 150;
            data.money1 = 5;
            data.money2 = 5;
            data.skill = 10;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 109;
            data.name = "白妖鬼 ";
            data.attack = 90; 
            data.defence = 50;
            data.speed = 20;
            data.hp = 180;
            data.money1 = 5;
            data.money2 = 6;
            data.skill = 7;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 110;
            data.name = "红人形蠕虫 ";
            data.attack = 120; 
            data.defence = 60;
            data.speed = 20;
            data.hp = 200;
            data.money1 = 6;
            data.money2 = 6;
            data.skill = 2;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 111;
            data.name = "蓝空鬼";
            data.attack = 150; 
            data.defence = 60;
            data.speed = 30;
            data.hp =  10;
            data.money1 = 6;
            data.money2 = 8;
            data.skill = 3;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 112;
            data.name = "黄空鬼";
            data.attack = 120;
            data.defence = 80;
            data.speed = 18; 
            data.hp = 200;
            data.money1 = 8;
            data.money2 = 10;
            data.skill = 2;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 113;
            data.name = "不定型眷族 ";
            data.attack = 100;
            data.defence = 85;
            data.speed = 40;
            data.hp = 300;
            data.money1 = 8;
            data.money2 = 12;
            data.skill = 2;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 114;
            data.name = "白食尸鬼";
            data.attack = 150;
            data.defence = 100;
            data.speed = 35;
            data.hp = 400;
            data.money1 = 10;
            data.money2 = 14;
            data.skill = 9;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 115;
            data.name = "蓝食尸鬼";
            data.attack = 180;
            data.defence = 120;
            data.speed = 40;
            data.hp = 500;
            data.money1 = 10;
            data.money2 = 16;
            data.skill = 13;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 116;
            data.name = "黄食尸鬼";
            data.attack = 200;
            data.defence = 120;
            data.speed = 30;
            data.hp = 600;
            data.money1 = 14;
            data.money2 = 18;
            data.skill = 11;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 117;
            data.name = "红食尸鬼";
            data.attack = 250;
            data.defence = 150;
            data.speed = 30;
            data.hp = 800;
            data.money1 = 14;
            data.money2 = 20;
            data.skill = 12;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 118;
            data.name = "庭达洛斯之猎犬";
            data.attack = 350;
            data.defence = 200; 
            data.speed = 40;
            data.hp = 1000;
            data.money1 = 18;
            data.money2 = 20;
            data.skill = 1;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 119;
            data.name = "蓝米戈";
            data.attack = 400;
            data.defence = 220;
            data.speed = 35;
            data.hp = 1250;
            data.money1 = 20;
            data.money2 = 24;
            data.skill = 6;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 120;
            data.name = "黄夜魇 ";
            data.attack = 450;
            data.defence = 250;
            data.speed = 30;
            data.hp = 1600;
            data.money1 = 24;
            data.money2 = 25;
            data.skill = 4;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 121;
            data.name = "红夜魇 ";
            data.attack = 600;
            data.defence = 280;
            data.speed = 30;
            data.hp = 1800;
            data.money1 = 25;
            data.money2 = 30;
            data.skill = 0;
            allDatas.Add(data.id, data);

            data = new ConfigMonster();
            data.id = 122;
            data.name = "白夜魇 ";
            data.attack = 680;
            data.defence = 260;
            data.speed = 30;
            data.hp = 2000;
            data.money1 = 30;
            data.money2 = 30;
            data.skill = 0;
            allDatas.Add(data.id, data);

             data = new ConfigMonster();
            data.id = 123;
            data.name = "红妖鬼 ";
            data.attack = 750;
            data.defence = 300;
            data.speed = 30;
            data.hp = 2500;
            data.money1 = 30;
            data.money2 = 30;
            data.skill = 7;
            allDatas.Add(data.id, data);

             data = new ConfigMonster();
            data.id = 124;
            data.name = "白蛇人";
            data.attack = 800;
            data.defence = 350;
            data.speed = 20;
            data.hp = 3000;
            data.money1 = 30;
            data.money2 = 30;
            data.skill = 7;
            allDatas.Add(data.id, data);

             data = new ConfigMonster();
            data.id = 125;
            data.name = "红蛇人";
            data.attack = 950;
            data.defence = 400;
            data.speed = 30;
            data.hp = 3500;
            data.money1 = 30;
            data.money2 = 30;
            data.skill = 7;
            allDatas.Add(data.id, data);

             data = new ConfigMonster();
            data.id = 126;
            data.name = "黄蛇人";
            data.attack = 1000;
            data.defence = 450;
            data.speed = 30;
            data.hp = 4000;
            data.money1 = 30;
            data.money2 = 30;
            data.skill = 8;
            allDatas.Add(data.id, data);

             data = new ConfigMonster();
            data.id = 127;
            data.name = "红米戈";
            data.attack = 1150;
            data.defence = 480;
            data.speed = 30;
            data.hp = 3800;
            data.money1 = 30;
            data.money2 = 30;
            data.skill = 6;
            allDatas.Add(data.id, data);

             data = new ConfigMonster();
            // No monster has id 128; the entries jump from 127 to 129.
            data.id = 129;
            data.name = "黄米戈";
            data.attack = 1300;
            data.defence = 500;
            data.speed = 20;
            data.hp = 4500;
            data.money1 = 30;
            data.money2 = 30;
            data.skill = 0;
            allDatas.Add(data.id, data);

             data = new ConfigMonster();
            data.id = 130;
            data.name = "洛依高尔";
            // Id 130 has lower attack than 129 (1000 against 1300) but more hp than any entry
            // before the last, 8000 against 129's 4500.
            data.attack = 1000;
            data.defence = 450;
            data.speed = 30;
            data.hp = 8000;
            data.money1 = 60;
            data.money2 = 60;
            data.skill = 10;
            allDatas.Add(data.id, data);

             data = new ConfigMonster();
            data.id = 131;
            data.name = "克托尼亚人";
            data.attack = 1300;
            data.defence = 600;
            data.speed = 30;
            data.hp = 6000;
            data.money1 = 100;
            // The widest money1 to money2 gap in the table: 100 and 500, where the next widest is
            // 6 (ids 115 and 117).
            data.money2 = 500;
            data.skill = 4;
            allDatas.Add(data.id, data);

             data = new ConfigMonster();
            data.id = 132;
            data.name = "古老者";
            // The last entry holds the table's highest attack, defence and hp (1499, 999 and
            // 9999), though its speed of 25 is below the 40 reached by ids 113, 115 and 118.
            data.attack = 1499;
            data.defence = 999;
            data.speed = 25;
            data.hp = 9999;
            data.money1 = 100;
            data.money2 = 100;
            // Only entry with skill 14, the highest skill id.
            data.skill = 14;
            allDatas.Add(data.id, data);


            // Runs only after every entry is in allDatas, so whatever the base Init does with the
            // collection works on the complete table; calling it earlier would hand it an empty or
            // partial one.
            base.Init();
        }
    }
}

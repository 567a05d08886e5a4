/*
 * An Item21 NPC with the same talk behaviour. After base Init it replaces the base dialogue with a
 * new list, so BeInteractive shows only these lines.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MapItem
{
    public class Item22 : Item21
    {
        public override void Init(int id)
        {
            base.Init(id);
            content = new List<string>();
            content.Add("殿下，在掩护途中属下发现塔内供奉着许多神器，属下记得前10层放着【照妖镜】和【穿梭仪】，其他神器就要靠殿下自行探索了！");
            content.Add("这个情况非常有用！");
            content.Add("殿下可以在左下角看到自己的属性信息，依次为[生命]、[攻击]、[防御]、[速度]、[金币]、[经验]。");
            content.Add("非常感谢，我上去了！");
            content.Add("祝殿下武运昌隆。");
        }

    }
}

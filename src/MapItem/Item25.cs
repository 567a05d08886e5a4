/*
 * An Item21 NPC that replaces the base dialogue with a single line after base Init.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MapItem
{
    public class Item25 : Item21
    {
        public override void Init(int id)
        {
            base.Init(id);

            content = new List<string>();
            content.Add("要拿到宝箱得先得到破墙镐，它在高于20层的楼层");
        }


    }
}

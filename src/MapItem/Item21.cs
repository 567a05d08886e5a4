/*
 * A talking NPC. Init builds a fixed list of dialogue lines, and BeInteractive shows them in the
 * talk window with a player portrait named by PlayerData.proString and this NPC's mapGrid sprite.
 * Subclasses swap in their own lines by assigning content after calling base.Init.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MapItem
{
    public class Item21 : NPC
    {
        protected List<string> content;
        public override void Init(int id)
        {
            base.Init(id);
            content = new List<string>();
            content.Add("公主殿下！");
            content.Add("！？");
            content.Add("殿下不要惊慌，我们是勇士曾经的同伴。");
            content.Add("勇士他怎么样了？");
            content.Add("数月前我们闯入塔内试图救走他，但30层的【古老者】太过强大，我们无法再继续前进.....请小心行事。");
            content.Add("好好养伤，剩下的交给我吧。");
            
        }

        public override void BeInteractive()
        {
            WndTalk talkWnd = ViewManager.Get<WndTalk>();
            talkWnd.ShowTalkContent(content);
            talkWnd.UpdatePlayerPic(ResourceManager.LoadAsset<Sprite>("", PlayerData.proString));
            talkWnd.UpdateNpcPic(ResourceManager.LoadAsset<Sprite>(ConstConfig.MapGridPath, "mapGrid"+id.ToString()));

        }



    }
}

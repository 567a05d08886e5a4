/*
 * An Item21 NPC with its own dialogue that also attaches a MyAnimation to its object.
 * BeInteractive subscribes OnEndTalk on each talk. OnEndTalk shows WndEnd and then unsubscribes
 * itself, so the end window follows only that conversation.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MapItem
{
    class Item26 : Item21
    {
        public override void Init(int id)
        {
            base.Init(id);
            content = new List<string>();
            content.Add(".......谁......谁能找到这里来？是谁？");
            content.Add("我的勇者，这次轮到我来救你了，不用担心，已经没事了。");
            content.Add(".....我曾经救下的柔弱小女孩...成为勇士救了我....殿下，这是我的荣幸....我终于...找到了真正的勇者!");
            content.Add("你是魔王...勇士呢？ 他在哪里！？");
            content.Add("【古老者】就是曾经的勇士，他受不了长久的囚禁变成了怪物，你已经击败了他，现在你就是勇士了哈哈哈哈，来吧，和我合作一起统治世界吧！");
            content.Add("你这个疯子！让我来制裁你！");
        }
        public override void SetGo(GameObject go)
        {
            base.SetGo(go);
            go.AddComponent<MyAnimation>().InitSprite(id);
        }
        public override void BeInteractive()
        {
            base.BeInteractive();
            ViewManager.Get<WndTalk>().OnEndTalk += OnEndTalk;

        }
        private void OnEndTalk()
        {
            ViewManager.Get<WndEnd>().ShowEnd();
            ViewManager.Get<WndTalk>().OnEndTalk -= OnEndTalk;
        }

        
    }
}

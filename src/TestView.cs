/*
 * Sample grid item that shows a TestData name in the child named Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestData
{
    public string name;
    public TestData(string n)
    {
        name = n;
    }
}
public class TestView : ICustomGridItem<TestData>
{
    private Text text;

    public override void Init(GameObject go)
    {
        base.Init(go);
        text = go.transform.Find("Text").GetComponent<Text>();
    }

    public override void UpdateView()
    {
        base.UpdateView();
        // Init must run first because it caches the Text; null info shows a placeholder message.
        if (info == null)
        {
            text.text = "数据为空";
            return;
        }
        text.text = info.name;
    }
}

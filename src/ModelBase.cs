/// <summary>
/// Constructing any model registers it with ModelManager and then calls Init.
/// </summary>
public class ModelBase
{
    public string name;
    public ModelBase()
    {
        name = this.GetType().Name;
        ModelManager.Regist(this);
        // Init runs from the base constructor, before any subclass constructor body.
        Init();
    }

    protected virtual void Init()
    {
    }
}

/*
 * UI Image counterpart of the sprite animation: it cycles three frames every 0.15 seconds, loaded
 * by InitSprite under the names mapGrid plus id, id-1 and id-2.
 */
using UnityEngine;
using UnityEngine.UI;
public class MyUIAnimation : MonoBehaviour
{
    Image image;
    Sprite[] sprites = new Sprite[3];
    int index;
    float currentTime;
    float maxTime = 0.15f;
    void Start()
    {
        image = GetComponent<Image>();
    }

    void Update()
    {
        currentTime += Time.deltaTime;
        if (currentTime >= maxTime)
        {
            image.sprite = sprites[index];
            index++;
            // Wraps 0, 1, 2 back to 0, so frames repeat in load order.
            index %= 3;
            currentTime = 0;
        }
    }
    public void InitSprite(int id)
    {
        sprites[0] = ResourceManager.LoadAsset<Sprite>(ConstConfig.MapGridPath, "mapGrid" + id.ToString());
        sprites[1] = ResourceManager.LoadAsset<Sprite>(ConstConfig.MapGridPath, id.ToString() + "-1");
        sprites[2] = ResourceManager.LoadAsset<Sprite>(ConstConfig.MapGridPath, id.ToString() + "-2");
    }
}

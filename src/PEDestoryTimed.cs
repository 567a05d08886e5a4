using UnityEngine;

public class PEDestoryTimed : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}

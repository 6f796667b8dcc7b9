using UnityEngine;
using UnityEngine.AddressableAssets;

public class PopDemo : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Loads the Canvas asynchronously and puts it under this object once loading finishes.
        Addressables.InstantiateAsync("PopDemo/Prefabs/Canvas").Completed += (obj) =>
        {
            obj.Result.transform.SetParent(transform);
        };
    }

    void Update()
    {
    }
}

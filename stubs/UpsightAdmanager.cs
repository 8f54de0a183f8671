// Stand-in for the Upsight ad SDK's manager, a service: the scene holds it, and AdManager finds it by tag.
using UnityEngine;

public class UpsightAdmanager : MonoBehaviour {
}

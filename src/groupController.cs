using UnityEngine;

public class groupController : MonoBehaviour {

// когда в группе не остаётся дочерних объектов, она удаляется
void Update () {
// A group destroys itself once its last child is gone.
if(transform.childCount == 0) Destroy(gameObject);
}
}

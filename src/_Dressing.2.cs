using UnityEngine;

public partial class _Dressing : MyBehaviour {
    
}

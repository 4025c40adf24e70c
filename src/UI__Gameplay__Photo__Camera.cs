/*
 * Holds four inspector-assigned object groups for the photo camera UI, sorted by screen edge.
 */
using UnityEngine;
using PhotonN = ExitGames.Client.Photon;

public class UI__Gameplay__Photo__Camera : MonoBehaviour {
    public GameObject[] anchor_Top_Objs;
    public GameObject[] anchor_Bottom_Objs;
    public GameObject[] anchor_Left_Objs;
    public GameObject[] anchor_Right_Objs;
}

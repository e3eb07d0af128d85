using UnityEngine;

/// <summary>
/// The main button of the chaos battle overlay.
/// </summary>
public class MainBtnClick : MonoBehaviour
{
}

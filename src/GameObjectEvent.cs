using UnityEngine;

/// <summary>
/// Game object event.
/// </summary>
public delegate void GameObjectEvent(GameObject sender);

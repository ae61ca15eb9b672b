using UnityEngine.Events;

/// <summary>
/// Carries the type of each building that GameMenu makes.
/// </summary>
[System.Serializable]
public class BuildEvent : UnityEvent<int> { }

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Creates and closes the pop-up windows of PopAttributeSheet.
/// </summary>
public class PopManager
{
    /// <summary>
    /// The open windows by id.
    /// </summary>
    public Dictionary<PopID, GameObject> Popup = new Dictionary<PopID, GameObject>();

    public void CreatePopSync(string prefabPath, PopID popId)
    {
        throw new NotImplementedException("The start");
    }

    public bool IsVisible(PopID popId)
    {
        throw new NotImplementedException("The start");
    }

    public void DestroyPop(PopID popId)
    {
        throw new NotImplementedException("The start");
    }
}

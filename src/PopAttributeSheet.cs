/*
 * Static lookup table from each popup ID to its settings: prefab path, popup type, priority and
 * three flags. The table is built once when the class is first used, and a duplicate key in it
 * would make that initialisation throw. Several message IDs share the GlobalMessage prefab and
 * differ only by ID.
 */
using System.Collections.Generic;
using UnityEngine;

public class PopAttributeSheet : MonoBehaviour
{
    /// <summary>
    /// After the type come the priority, then coexistence, deviation and uniqueness. Every entry
    /// here sets all three flags false. Priorities are 0 for the exit prompt and the messages, 1
    /// for validation and 2 for the three panels.
    /// </summary>
    public static Dictionary<PopID, PopAttributeItem> PopAttribute = new()
    {
        {
            PopID.ServerUIExit,
            new PopAttributeItem(PopID.ServerUIExit, "ServerUI2023/ServerUIExitConfirm", PopType.ServerUIPop, 0, false, false, false)
        },
        {
            PopID.ServerUIServeError,
            new PopAttributeItem(PopID.ServerUIServeError, "ServerUI2023/GlobalMessage", PopType.ServerUIPop, 0, false, false, false)
        },
        {
            PopID.ServerUIIllegalLogin,
            new PopAttributeItem(PopID.ServerUIIllegalLogin, "ServerUI2023/GlobalMessage", PopType.ServerUIPop, 0, false, false, false)
        },
        {
            PopID.ServerUIUnusualLineup,
            new PopAttributeItem(PopID.ServerUIUnusualLineup, "ServerUI2023/GlobalMessage", PopType.ServerUIPop, 0, false, false, false)
        },
        {
            PopID.ServerUIIllegalInstallation,
            new PopAttributeItem(PopID.ServerUIIllegalInstallation, "ServerUI2023/GlobalMessage", PopType.ServerUIPop, 0, false, false, false)
        },
        {
            PopID.ServerUIValidate,
            new PopAttributeItem(PopID.ServerUIValidate, "ServerUI2023/ValidateItem", PopType.ServerUIPop, 1, false, false, false)
        },
        {
            PopID.ServerUINetworkMonitorPanel,
            new PopAttributeItem(PopID.ServerUINetworkMonitorPanel, "ServerUI2023/NetworkMonitorPanel", PopType.ServerUIPop, 2, false, false, false)
        },
        {
            PopID.ServerUISettingPanel,
            new PopAttributeItem(PopID.ServerUISettingPanel, "ServerUI2023/SettingPanel", PopType.ServerUIPop, 2, false, false, false)
        },
        {
            PopID.ServerUIRobotPanel,
            new PopAttributeItem(PopID.ServerUIRobotPanel, "ServerUI2023/RobotPanel", PopType.ServerUIPop, 2, false, false, false)
        },
    };

    /// <summary>
    /// Plain holder whose fields match the same-named settings on the PopAttribute component.
    /// </summary>
    public class PopAttributeItem
    {
        public PopID PopId;
        public string PopPrefabName;
        public PopType PopType;
        public int PopPriority;
        public bool PopCoexistence;
        public bool Devation;
        public bool IsUnique;

        /// <summary>
        /// Stores the arguments in order without checking them.
        /// </summary>
        public PopAttributeItem(PopID popId, string popPrefabName, PopType popType, int popPriority, bool popCoexistence, bool devation, bool isUnique )
        {
            PopId = popId;
            PopPrefabName = popPrefabName;
            PopType = popType;
            PopPriority = popPriority;
            PopCoexistence = popCoexistence;
            Devation = devation;
            IsUnique = isUnique;
        }
    }
}

/*
 * Logout kinds numbered 0 to 3, elt_null first and elt_max last.
 */
using UnityEngine;

public enum e_Logout_Type
{
    elt_null,
    elt_User_Dis,
    elt_Judge_Dis,
    elt_max
}

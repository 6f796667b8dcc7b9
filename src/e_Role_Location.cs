/*
 * Role location values 0 to 5, with ecl_null at 0 and ecl_max at 5.
 */
using UnityEngine;

public enum e_Role_Location
{
    ecl_null,//未知
    ecl_Gate,
    ecl_Hall,
    ecl_Room,
    ecl_Match,
    ecl_max
}

/*
 * Login result codes numbered 0 to 12 by position; elrt_成功 is 1, so zero means elrt_null.
 */
using UnityEngine;

public enum e_LoginAck_ResultType
{
    elrt_null,
    elrt_成功,
    elrt_无效版本,
    elrt_账号或密码错误,
     elrt_账号长度不符,
    elrt_已经登录,
    elrt_不在前台,
    elrt_离开前台失败,
    elrt_之前并未在线,
    elrt_之前尚未登录,
    elrt_操作太频繁,
    elrt_未知错误,
    elrt_max,
};

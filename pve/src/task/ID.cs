/*
 * Lists numeric ids whose names match the task request classes. Only odd values appear, from 1 to
 * 13.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: task

namespace task
{
    [global::ProtoBuf.ProtoContract(Name=@"ID")]
    public enum ID
    {
        ID_FindRoleTask = 1,
        ID_AcceptTask = 3,
        ID_CancelTask = 5,
        ID_SubmitTask = 7,
        ID_FreshTaskDaily = 9,
        ID_ExpCancel = 11,
        ID_ExpList = 13
    }

}

/*
 * Six thread commands numbered 0 to 5; None is zero and the default.
 */
using System;

namespace SmartSet
{
    public enum OperateUpgradeThreadType
    {
        None,
        Checked,
        Single,
        Auto,
        StopAll,
        StopSingle
    }
}

// Stand-in for the planning module SDK's (Dorlevel.Schedule) policy enums that the algorithm's options offer.
namespace Dorlevel.Schedule
{
    /// <summary>
    /// Setup-time policy. From H on the values line up with ScheduleDataModel.TSetuptimeCalculationPolicy
    /// (stpNone, stpTotal, ...), because the algorithm casts one to the other. stpNotUse is H (setup
    /// time not computed); MachineSetupTimeIfExist is E.
    /// </summary>
    public enum ESetupTimePolicy
    {
        H,
        E,
        stpMin,
        stpMax,
        stpOnlyOwn,
        stpOnlyProductChange,
        stpOnlyProdResourceChange,
        stpOnlyOperationChange,
        sptOnlyScript,
        stpNotUse = H,
        MachineSetupTimeIfExist = E
    }

    /// <summary>
    /// Production-resource policy; H leaves resources out. OneByOne is the operation-resource pairing (E).
    /// </summary>
    public enum EProdResourcePolicy
    {
        H,
        E,
        prpMachineProdResourcePairs,
        prpMergedPairs,
        OneByOne = E
    }

    /// <summary>
    /// Transfer-lot policy. lvDisable is the default value (0); SchedulingTimeWithOutLot is lvDisable and Lot is lvEnable.
    /// </summary>
    public enum ELotValuePolicy
    {
        lvDisable,
        lvEnable,
        lvAuto,
        SchedulingTimeWithOutLot = lvDisable,
        Lot = lvEnable
    }

    /// <summary>
    /// Job-splitting policy; each machine crosses it with its own splitting flag. CrossSettingPolicyWithMachine is jsDisable.
    /// </summary>
    public enum EJobSplittingPolicy
    {
        jsDisable,
        jsSplittingAuto,
        jsSplittingToAllAlternative,
        CrossSettingPolicyWithMachine = jsDisable
    }
}

namespace BaseAlgorithm
{
    /// <summary>
    /// Job sorting criteria offered as the "SiralamaKriteri" options, in the order the options list
    /// them (alEDD first). NONE stands for an unselected criterion and is skipped when read.
    /// </summary>
    public enum TAlgorithmSortType
    {
        alEDD,
        alLDD,
        alMINSETUP,
        alMAXSETUP,
        alSPT,
        alLPT,
        alPRODORPRIASC,
        alPRODORPRIDESC,
        alScript,
        alREMOPASC,
        alREMOPDESC,
        alItemCode1ASC,
        alItemCode1DESC,
        alItemCode2ASC,
        alItemCode2DESC,
        alItemCode3ASC,
        alItemCode3DESC,
        alItemCode4ASC,
        alItemCode4DESC,
        alItemCode5ASC,
        alItemCode5DESC,
        alItemGroupCodeASC,
        alItemGroupCodeDESC,
        alItemProductGroupASC,
        alItemProductGroupDESC,
        alItemUserDefField1ASC,
        alItemUserDefField1DESC,
        alItemUserDefField2ASC,
        alItemUserDefField2DESC,
        alItemUserDefField3ASC,
        alItemUserDefField3DESC,
        alItemUserDefField4ASC,
        alItemUserDefField4DESC,
        alItemUserDefField5ASC,
        alItemUserDefField5DESC,
        alItemUserDefField6ASC,
        alItemUserDefField6DESC,
        alItemUserDefField7ASC,
        alItemUserDefField7DESC,
        alItemUserDefField8ASC,
        alItemUserDefField8DESC,
        alItemUserDefField9ASC,
        alItemUserDefField9DESC,
        alItemUserDefField10ASC,
        alItemUserDefField10DESC,
        alItemUserDefField11ASC,
        alItemUserDefField11DESC,
        alItemUserDefField12ASC,
        alItemUserDefField12DESC,
        alItemUserDefField13ASC,
        alItemUserDefField13DESC,
        alItemUserDefField14ASC,
        alItemUserDefField14DESC,
        alItemUserDefField15ASC,
        alItemUserDefField15DESC,
        alItemUserDefField16ASC,
        alItemUserDefField16DESC,
        NONE
    }

    /// <summary>
    /// What covers a prerequisite in a CandidateUsageClass: a candidate job, stock on hand or a
    /// document. ctOnOprmi is the candidate job's output as scheduled on a machine (oprmi), the
    /// same kind as ctJob.
    /// </summary>
    public enum TCandidateType
    {
        ctJob,
        ctInventoryOnHand,
        ctDocument,
        ctOnOprmi = ctJob
    }

    /// <summary>
    /// Which fields of a PreRequirementInfo are filled: a job's prerequisite or the preceding
    /// operation. trUnitPreReq is the job's prerequisite, which is needed per unit produced.
    /// </summary>
    public enum TPreReqType
    {
        prtJob,
        prtOperation,
        trUnitPreReq = prtJob
    }
}

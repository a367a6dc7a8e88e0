namespace CP_PA_W
{
    /// <summary>
    /// Sent as integers in "type%data&amp;" messages, so reordering changes what receivers read.
    /// </summary>
    public enum CP_PA_W_DataSendTypes
    {
        PLAYER_POS_AND_EULER,
        WINGS_ON,
        WINGS_OFF,
        PLAYER_ANIMATION
    }
}

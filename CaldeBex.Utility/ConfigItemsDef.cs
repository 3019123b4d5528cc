/*
 * Declares the enums for which application is configured and for the follow-up action chosen after
 * switching to X-minutes mode, setting the final design or importing a story.
 */
namespace CaldeBex.Utility
{
    public enum ConfiguredApplication
    {
        PowerPoint2003,
        PowerPoint2007,
        WORD
    }
   
    public enum actAfterSetToXMinutesModeActions
    {
        launchShow,
        doNothing,
        noChoice
    }

    public enum actAfterSetFinalDesignActions
    {
        editSlide,
        doNothing,
        noChoice
    }

    public enum actAfterImportStoryActions
    {
        sketchPaper,
        sketchScreen,
        writeNarration,
        doNothing,
        noChoice
    }

}

/*
 * Lists scaling choices: fit, fill or center content, or fixed percentages from 20 to 500; Unknown
 * is the zero default.
 */
namespace IDEA.CommonModels.Enums;

public enum ScalingType
{
    Unknown,
    FitContent,
    FillContent,
    CenterContent,
    Percentage20,
    Percentage50,
    Percentage70,
    Percentage100,
    Percentage150,
    Percentage200,
    Percentage400,
    Percentage500
}

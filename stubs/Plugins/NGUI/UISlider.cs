// Stand-in for NGUI's UISlider.
public class UISlider : UIProgressBar
{
}

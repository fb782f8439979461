/*
 * Runs a touch calibration in which the user holds four fingers on a square frame placed at each
 * of four screen positions in turn. The smallest and largest finger-to-finger distances are saved
 * through CalibrationManager for the current resolution. Once calibrated, whether in the editor,
 * from a saved entry found in Awake, or after the fourth position, Update switches to checking the
 * squares that SquareProcessor detects. It loads the menu scene once a detected square has stayed
 * near the camera for three seconds.
 */
using EnumTypes;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class CalibrationScript : MonoBehaviour
{
    public Image CenterImage;
    public Color CalibrationSpinnerColor;
    public Color ContinueSpinnerColor;
    public Text IndicationText;
    public GameObject ScanCorner;
    public Color TickColor;
    /// <summary>
    /// Sets both the seconds of valid input per corner before moving on and the seconds a square
    /// must stay detected before the menu loads.
    /// </summary>
    private const float TimeToWait = 3f;
    private ImageState _imageState;
    private bool _calibrationSucceeded;
    private Sprite _circleRingSprite;
    private Vector3[] _cornerPositions;
    private int _currentCorner;
    private float _distanceMax;
    /// <summary>
    /// Starts at positive infinity so the first Mathf.Min takes the first measured side;
    /// _distanceMax starts at zero for the matching Mathf.Max.
    /// </summary>
    private float _distanceMin = float.PositiveInfinity;
    private Sprite _tickSprite;
    private float _totalCenterTime;
    private float _validTouchCountTime;

    private int CurrentCorner
    {
        get { return _currentCorner; }
        set
        {
            // Values 0 to 3 move the frame and the instruction text to that corner. Any later
            // value saves the calibration with Precision set to max minus min, so sides measured
            // between 180 and 200 pixels give 20.
            if (value < _cornerPositions.Length)
            {
                ScanCorner.transform.position = _cornerPositions[value];
                IndicationText.transform.position = Camera.main.WorldToScreenPoint(_cornerPositions[value]);
            }

            else
            {
                var finalDistance = _distanceMax - _distanceMin;
                CalibrationManager.SaveConfiguration(new CalibrationConfiguration(_distanceMin, _distanceMax, finalDistance));
                OnCalibrationSuccess();
            }
            _currentCorner = value;
        }
    }

    public ImageState ImageState
    {
        get { return _imageState; }
        set
        {
            _imageState = value;

            // Both spinner states start empty and rotated 180 degrees about z, so a growing
            // fillAmount draws the ring from the opposite side; only the colour tells them apart.
            if (ImageState == ImageState.CalibrationSpinner ||
                ImageState == ImageState.ContinueSpinner)
            {
                CenterImage.color = ImageState ==
                                    ImageState.CalibrationSpinner
                    ? CalibrationSpinnerColor
                    : ContinueSpinnerColor;
                CenterImage.sprite = _circleRingSprite;
                CenterImage.fillAmount = 0;
                CenterImage.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 180));
            }

            else
            {
                CenterImage.color = TickColor;
                CenterImage.sprite = _tickSprite;
                CenterImage.fillAmount = 1;
                CenterImage.transform.rotation = Quaternion.identity;
            }
        }
    }
    private void Awake()
    {
        _circleRingSprite = Resources.Load<Sprite>("Images/CircleRing");
        _tickSprite = Resources.Load<Sprite>("Images/Tick");
        ImageState = ImageState.CalibrationSpinner;

        // Skips calibration in the editor or when this resolution already has a saved entry; the
        // corner array below is still built because Start reads it in either case.
        if(Application.isEditor || CalibrationManager.LoadConfiguration() != null)
        {
            OnCalibrationSuccess();
        }

        // Corners run clockwise from top-right in viewport space, 10 units in front of the camera;
        // Start sizes the frame to the span between the first and third.
        _cornerPositions = new[]
        {
            Camera.main.ViewportToWorldPoint(new Vector3(0.75f, 0.75f, 10)),
            Camera.main.ViewportToWorldPoint(new Vector3(0.75f, 0.25f, 10)),
            Camera.main.ViewportToWorldPoint(new Vector3(0.25f, 0.25f, 10)),
            Camera.main.ViewportToWorldPoint(new Vector3(0.25f, 0.75f, 10))
        };
    }
    private void Start()
    {
        ScanCorner.transform.localScale = _cornerPositions[0] - _cornerPositions[2];
        // A saved calibration has already centred the text in Awake; no corner is shown then.
        if (!_calibrationSucceeded)
            CurrentCorner = 0;
    }
    private void Update()
    {
        if(!_calibrationSucceeded)
        {
            _validTouchCountTime += Time.deltaTime;
            // Any frame without four touches on the frame resets the timer, so each corner needs
            // one unbroken hold.
            if(!IsInputValid())
            {
                _validTouchCountTime = 0;
            }
            // The first second of a hold is not sampled, which gives the fingers time to settle.
            if(_validTouchCountTime > 1f)
            {

                // Four touches give six pairs. After sorting, the two longest, which for fingers
                // on a square's corners are the diagonals, are dropped and the four sides remain.
                // IsInputValid's count of four keeps RemoveRange in range.
                var distances = Combinations.Choose(Input.touches, 2).ConvertAll(touch => Vector3.Distance(new Vector3(touch[0].position.x, touch[0].position.y), new Vector3(touch[1].position.x, touch[1].position.y)));
                distances.Sort();
                distances.RemoveRange(4, 2);

                _distanceMin = Mathf.Min(_distanceMin, distances.Min());
                _distanceMax = Mathf.Max(_distanceMax, distances.Max());

                // Each corner fills one quarter of the ring over its two sampled seconds. For
                // corner 2 at 2 seconds this gives (2 - 1) * 0.125 + 2 * 0.25 = 0.625.
                CenterImage.fillAmount = (_validTouchCountTime - 1) * 0.125f + CurrentCorner * 0.25f;
            }

            if(_validTouchCountTime > TimeToWait)
            {
                _validTouchCountTime = 0;
                // Raising the value past 3 triggers the save in the CurrentCorner setter.
                CurrentCorner++;
            }
        }
        else
        {
            bool isInTouch = false;

            // Reads the calibration file on every frame and passes it to SquareProcessor.
            foreach(var square in SquareProcessor.GetSquares(CalibrationManager.LoadConfiguration()))
            {
                var center = square.Center;
                VisualDebug.DrawCross(Camera.main.ScreenToWorldPoint(new Vector3(center.x, center.y, 1)), Color.red, 2, 0.06f, square.RightMostRotation);
                // A square counts when its centre, converted to world space at depth zero, lies
                // within 2 units of the camera's position.
                if(!isInTouch && Vector3.Distance(Camera.main.ScreenToWorldPoint(new Vector3(center.x, center.y)), Camera.main.transform.position) <= 2)
                {
                    isInTouch = true;
                }
            }

            if(isInTouch)
            {
                // A zero timer marks the first frame of contact, so the spinner is set only once
                // and its fill is not reset on each frame.
                if(_totalCenterTime == 0)
                {
                    ImageState = ImageState.ContinueSpinner;
                }
                _totalCenterTime += Time.deltaTime;
                CenterImage.fillAmount = Mathf.Min(_totalCenterTime / TimeToWait, 1);
                if(_totalCenterTime >= TimeToWait)
                {
                    Continue();
                }
            }

            else
            {
                _totalCenterTime = 0;
                ImageState = ImageState.Tick;
            }
        }
    }

    private void OnCalibrationSuccess()
    {
        _calibrationSucceeded = true;
        // Unity's overloaded equality reports a destroyed or unassigned object as null, so this
        // guard also covers a frame that is already gone.
        if(ScanCorner != null)
        {
            Destroy(ScanCorner);
        }

        ImageState = ImageState.Tick;
        IndicationText.color = Color.white;
        IndicationText.text = "Calibration terminée, vous pouvez maintenant vérifier que la détection fonctionne correctement";
        // Places the text above the centre image, offset by three quarters of its rect height.
        IndicationText.transform.position = CenterImage.transform.position + new Vector3(0, CenterImage.GetComponent<RectTransform>().rect.height * 0.75f);
    }

    private static void Continue()
    {
        SceneManager.LoadScene("menu");
    }

    private bool IsInputValid()
    {
        if (Input.touchCount != 4)
        {
            return false;
        }

        foreach (var touch in Input.touches)
        {
            var touchRay = Camera.main.ScreenPointToRay(new Vector3(touch.position.x, touch.position.y, Camera.main.transform.position.z));
            var raycastHits = Physics2D.RaycastAll(touchRay.origin, touchRay.direction);

            // Every touch must hit the scan frame among all 2D hits along the ray from its screen
            // point; one miss makes the whole input invalid.
            if(!raycastHits.ToList().ConvertAll(raycastHit => raycastHit.transform.gameObject).Contains(ScanCorner))
            {
                return false;
            }
        }

        return true;
    }
}

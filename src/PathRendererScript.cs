/*
 * Draws a movement trail as line segments joined by sprite connectors. An existing segment or
 * connector at the same position is reused instead of duplicated. The prefabs and the parent
 * container are static, so every instance shares them, and the first Awake loads them.
 * SetWidthAndSize should come before AddPoint, because the width defaults to 0. Each AddPoint
 * after the first joins the previous point to the new one.
 */
using System.Linq;
using UnityEngine;

public class PathRendererScript : MonoBehaviour
{
    private float _lineWidth;
    private int _drawSize;
    /// <summary>
    /// Static, so all trail renderers share one container and one set of prefabs.
    /// </summary>
    private static Object _pathConnectorPrefab;
    private static GameObject _pathContainer;
    private static Object _lineContainerPrefab;

    public Color LineColor = Color.white;
	private Vector3 _previousPosition;
	private bool _wasPreviousPositionChanged;

	private void Awake()
	{
	    // Only the first instance to wake loads the prefabs and creates the container. Later
	    // instances reuse them.
	    if (_pathContainer != null)
	        return;

	    _pathConnectorPrefab = Resources.Load("Prefabs/PathConnector");
        _lineContainerPrefab = Resources.Load("Prefabs/LineContainer");
        _pathContainer = new GameObject("Path Container");
	}

    public void SetWidthAndSize(float width, int size)
    {
        _lineWidth = width;
        _drawSize = size;
    }


    public void AddPoint(Vector3 position)
	{
	    // Moves the point along z by -(0.5 - 0.2 * size). Example: size 1 gives -0.3 and size 3
	    // gives +0.1, so each draw size sits on its own depth.
	    position += Vector3.back * (0.5f - (_drawSize * 0.2f));
		var connectorScale = new Vector3(_lineWidth, _lineWidth);
		// Connectors are offset a further 0.05 along back from the line ends. The lookup in
		// CreateOrGetPathConnector matches this offset position.
		var connectorZOffset = Vector3.back * 0.05f;
		var connectorForCurrentPosition = CreateOrGetPathConnector(position + connectorZOffset);
        connectorForCurrentPosition.GetComponent<SpriteRenderer>().color = LineColor;
        connectorForCurrentPosition.transform.localScale = connectorScale;

		// The first point only gets a connector; a segment starts from the second call, and only
		// toward another position, so no segment has both ends at one point.
		if (_wasPreviousPositionChanged && !MathUtil.Approximately(_previousPosition, position))
		{
		    // A segment that already exists between these two points, in either direction, is
		    // reused and only recolored and resized.
		    var lineRenderer = CreateOrGetLineRenderer(_previousPosition, position);
		    lineRenderer.SetColors(LineColor, LineColor);
		    lineRenderer.SetWidth(_lineWidth, _lineWidth);

		    // The previous connector is recolored so that it matches the current LineColor, even
		    // if it was created with another color.
		    var connectorForPreviousPosition = CreateOrGetPathConnector(_previousPosition + connectorZOffset);
		    connectorForPreviousPosition.transform.localScale = connectorScale;
            connectorForPreviousPosition.GetComponent<SpriteRenderer>().color = LineColor;
        }
        else
		    _wasPreviousPositionChanged = true;
			
		// Stored after the offset, so the next segment starts exactly where this point's connector
		// sits.
		_previousPosition = position;
	}

    private LineRenderer CreateOrGetLineRenderer(Vector3 positionA, Vector3 positionB)
    {
        // Finds a container whose stored positions all lie on one of the two endpoints, so A-to-B
        // and B-to-A match the same segment. Each call scans every object with the tag.
        var lineContainer = GameObject.FindGameObjectsWithTag("LineContainer").FirstOrDefault(container =>
            container.GetComponent<LineContainerScript>().Positions.ToList().TrueForAll(position =>
                MathUtil.Approximately(position, positionA) || MathUtil.Approximately(position, positionB)));
        if (lineContainer != null)
            return lineContainer.GetComponent<LineRenderer>();

        lineContainer = Instantiate(_lineContainerPrefab) as GameObject;
	    // Storing the endpoints is what lets the search above find this segment later.
	    lineContainer.GetComponent<LineContainerScript>().Positions = new[] {positionA, positionB};
        lineContainer.transform.parent = _pathContainer.transform;

	    var lineRenderer = lineContainer.GetComponent<LineRenderer>();
	    lineRenderer.SetPosition(0, positionA);
	    lineRenderer.SetPosition(1, positionB);

	    return lineRenderer;
    }

    private GameObject CreateOrGetPathConnector(Vector3 position)
    {
        // Matches on the connector's world position within the MathUtil tolerance, so a point
        // revisited at the same depth reuses its connector.
        var pathConnector = GameObject.FindGameObjectsWithTag("PathConnector")
            .FirstOrDefault(connector => MathUtil.Approximately(connector.transform.position, position));
        if (pathConnector != null)
            return pathConnector;

        pathConnector = Instantiate(_pathConnectorPrefab) as GameObject;
	    pathConnector.transform.parent = _pathContainer.transform;
	    pathConnector.transform.position = position;
        return pathConnector;
    }
}

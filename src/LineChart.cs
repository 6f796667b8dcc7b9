/*
 * Draws one or more line series as a custom UI mesh. Each series is a list of y values plotted at
 * fixed x steps, with a quad joining each pair of neighbouring points and a square marking each
 * point. Start sizes the parent to fit numberCount points plus margins, pads the colour lists and
 * creates one list per series. AddPoint, or the PlotLineChart coroutine, feeds in values and marks
 * the mesh dirty so that OnPopulateMesh rebuilds it. Each frame, Update hit-tests the mouse
 * against the point squares and shows the hovered value in the NumText child.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class LineChart : Image
{
    [SerializeField]
    int lineCount = 1; //曲线数目
    [SerializeField]
    int numberCount = 10;
    [SerializeField]
    float yMax = 500;
    [SerializeField]
    List<Color> lineColors=new List<Color>(); //曲线颜色列表
    [SerializeField]
    List<Color> quadColors=new List<Color>();//单元部件颜色列表
    [SerializeField]
    int xwidth=20;
    [SerializeField]
    float pointWidth=6;
    [SerializeField]
    float linewidth=6;
    [SerializeField]
    float leftBlank=20;
    [SerializeField]
    float rightBlank=20;
    [SerializeField]
    float topBlank=20;
    [SerializeField]
    float bottomBlank=20;

    /// <summary>
    /// One list of y values per series; a value's index in its list is its x slot.
    /// </summary>
    List<List<float>> pointLists;

    /// <summary>
    /// Centre of the last point found by IsMouseOnPoint, read by Update to place the label.
    /// </summary>
    Vector3 pos = new Vector3();
    RectTransform rectTransform;
    TMP_Text numText;
    /// <summary>
    /// Width needed to hold numberCount points; AddPoint starts dropping old points beyond it.
    /// </summary>
    float xLength;
    /// <summary>
    /// X of the first point's centre: half a point width plus the left margin.
    /// </summary>
    float initPosx;
    Camera cam;
    protected override void Start()
    {
        rectTransform = GetComponent<RectTransform>();
        
        initPosx = pointWidth / 2 + leftBlank;

        // Example: numberCount 10, xwidth 20, pointWidth 6 and leftBlank 20 give 9*20+6+20 = 206,
        // so the parent becomes 226 wide and 500+20+20 = 540 tall.
        xLength = (numberCount - 1) * xwidth + pointWidth + leftBlank;

        transform.parent.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, xLength+rightBlank);
        transform.parent.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical,yMax+topBlank+bottomBlank);
        numText = transform.Find("NumText").GetComponent<TMP_Text>();

        // Needs an object named "Main Camera"; IsMouseOnPoint uses it to map screen points into
        // the chart.
        cam = GameObject.Find("Main Camera").GetComponent<Camera>();

        // Missing colours default to white so that OnPopulateMesh can index a colour for every
        // series.
        if (lineColors.Count < lineCount)
        {
            for (int i = lineColors.Count; i < lineCount; i++)
            {
                lineColors.Add(Color.white);
            }
        }

        if (quadColors.Count < lineCount)
        {
            for (int i = quadColors.Count; i < lineCount; i++)
            {
                quadColors.Add(Color.white);
            }
        }

        pointLists = new List<List<float>>(lineCount);
        for (int i = 0; i < lineCount; i++)
        {
            List<float> points = new List<float>();
            pointLists.Add(points);
        }
    }

    /// <summary>
    /// Adds one value per frame; a line index out of range throws in AddPoint.
    /// </summary>
    public IEnumerator PlotLineChart(float[] points, int line)
    {
        for (int i = 0; i < points.Length; i++)
        {
            AddPoint(points[i], line);
            yield return null;
        }
    }

    public void AddPoint(float point, int line)
    {
        pointLists[line].Add(point);

        int count = pointLists[line].Count;

        // The chart's own width grows with the point count; with the defaults, 3 points give
        // 2*20+6+20 = 66.
        rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, xwidth * (count - 1) + pointWidth + leftBlank);
        Vector2 sizeXY = rectTransform.sizeDelta;
        
        SetVerticesDirty();
        // Once a series holds more than numberCount points, the width exceeds xLength and the
        // oldest point is removed from every non-empty series, not only this one. Example: 11
        // points give width 226 > 206, which trims back to 10. The mesh is rebuilt later, so it
        // sees the trimmed lists.
        if (sizeXY.x>xLength && count > numberCount)
        {
            for (int i = 0; i < lineCount; i++)
            {
                if (pointLists[i].Count > 0)
                {
                    pointLists[i].RemoveAt(0);
                }
            }
        }
    }

    public void ClearLineChart()
    {
        for (int i = 0; i < pointLists.Count; i++)
        {
            pointLists[i].Clear();
        }
        SetVerticesDirty();
    }

    protected override void OnPopulateMesh(VertexHelper vh)
    {
        // Starts from an empty buffer so that each rebuild reflects only the current lists.
        vh.Clear();

        for (int k = 0; k < lineCount; k++)
        {
            int pointCount = pointLists[k].Count;

            if(pointCount > 1)
            {
                for (int i = 0; i < pointCount - 1; i++)
                {
                    // The vertical thickness grows with slope: (|dy|/xwidth + 1) * linewidth/2. A
                    // flat segment gets 3; dy 40 with xwidth 20 gets (2+1)*3 = 9.
                    float itemWidth = Mathf.Sqrt(Mathf.Pow(Mathf.Abs((pointLists[k][i + 1] - pointLists[k][i]) / xwidth) + 1, 2)) * linewidth / 2;
                    itemWidth = Mathf.Abs(itemWidth);

                    UIVertex[] UIs = new UIVertex[4];
                    // Corners run bottom-left, top-left, top-right, bottom-right. Values are used
                    // directly as local y units, lifted by bottomBlank so that 0 sits on the
                    // bottom margin.
                    UIs[0].position = new Vector3(xwidth * i + initPosx, pointLists[k][i] - itemWidth / 2 + bottomBlank);
                    UIs[1].position = new Vector3(xwidth * i + initPosx, itemWidth / 2 + pointLists[k][i] + bottomBlank);
                    UIs[2].position = new Vector3(xwidth * (i + 1) + initPosx, pointLists[k][i + 1] + itemWidth / 2 + bottomBlank);
                    UIs[3].position = new Vector3(xwidth * (i + 1) + initPosx, pointLists[k][i + 1] - itemWidth / 2 + bottomBlank);

                    UIs[0].uv0 = Vector2.zero;
                    UIs[1].uv0 = new Vector2(0.1f, 1);
                    UIs[2].uv0 = Vector2.one;
                    UIs[3].uv0 = new Vector2(0.9f, 0);

                    for (int j = 0; j < 4; j++)
                    {
                        UIs[j].color = lineColors[k];
                    }
                    vh.AddUIVertexQuad(UIs);
                }
            }

            // Each point gets a pointWidth square drawn after the series' segments, so it lies
            // over them. All of its UVs sample the texture centre.
            for (int i = 0; i < pointCount; i++)
            {
                UIVertex[] UIs = new UIVertex[4];
                UIs[0].position = new Vector3(i * xwidth - pointWidth / 2 + initPosx, pointLists[k][i] - pointWidth / 2 + bottomBlank);
                UIs[0].uv0 = new Vector2(0.5f, 0.5f);
                UIs[1].position = new Vector3(i * xwidth - pointWidth / 2 + initPosx, pointLists[k][i] + pointWidth / 2 + bottomBlank);
                UIs[1].uv0 = new Vector2(0.5f, 0.5f);
                UIs[2].position = new Vector3(i * xwidth + pointWidth / 2 + initPosx, pointLists[k][i] + pointWidth / 2 + bottomBlank);
                UIs[2].uv0 = new Vector2(0.5f, 0.5f);
                UIs[3].position = new Vector3(i * xwidth + pointWidth / 2 + initPosx, pointLists[k][i] - pointWidth / 2 + bottomBlank);
                UIs[3].uv0 = new Vector2(0.5f, 0.5f);

                for (int j = 0; j < 4; j++)
                {
                    UIs[j].color = quadColors[k];
                }
                vh.AddUIVertexQuad(UIs);
            }
        }
    }

    /// <summary>
    /// Returns the first point, in series then index order, whose square strictly contains the
    /// screen point, and stores that point's centre in pos.
    /// </summary>
    public bool IsMouseOnPoint(Vector2 sp)
    {
        Vector2 localPos;
        // The local position is pivot-relative, the same origin the mesh vertices use.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, sp,cam, out localPos);

        for (int j = 0; j < lineCount; j++)
        {
            var count = pointLists[j].Count;
            for (int i = 0; i < count; i++)
            {
                // Same centre that OnPopulateMesh uses for the marker square.
                float px = i * xwidth + initPosx;
                float py = pointLists[j][i] + bottomBlank;

                if (localPos.x > px - pointWidth / 2 && localPos.x < px + pointWidth / 2)
                    if (localPos.y > py - pointWidth / 2 && localPos.y < py + pointWidth / 2)
                    {
                        pos = new Vector3(px, py, 0);
                        return true;
                    }
            }
        }
        return false;
    }

    private void Update()
    {
        // Runs every frame. The label shows the stored value (pos.y minus bottomBlank), placed at
        // the point's centre.
        if (IsMouseOnPoint(Input.mousePosition))
        {
            numText.gameObject.SetActive(true);
            numText.text = (pos.y - bottomBlank).ToString();
            numText.transform.localPosition = pos;
        }
        else
        {
            numText.gameObject.SetActive(false);
        }
    }
}

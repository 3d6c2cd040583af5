/*
 * Lines up this object's child widgets along x, y or both, with a fixed gap between them and one
 * of fifteen alignments. Layout measures each active child in this object's space and adds up the
 * total size. It works out a start offset from the alignment, sorts the children by where they sit
 * now, and then moves each one by a running offset. SetGap only stores the gap, so Layout must run
 * again before the new gap shows.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class UILayout:MonoBehaviour {
    public void SetGap (int g) {
        _gap = g;
    }
    
    public void Layout () {
        // Inactive children placed first are later moved to minus these screen sizes.
        minValueX = Screen.width;
        minValueY = Screen.height;
        var rW = 0f;
        var rH = 0f;
        var transforms = new List<Transform>();
        var bounds = new Dictionary<Transform, Bounds>();

        // Every child goes into the sort list, but only active ones are measured. Each measured
        // child adds its size plus one gap to both totals.
        foreach(Transform child in transform)
        {
            transforms.Add(child);
            if (child.gameObject.activeSelf)
            {
                var b = NGUIMath.CalculateRelativeWidgetBounds(transform, child);
                bounds.Add(child, b);
                rW += (b.max.x - b.min.x + _gap);
                rH += (b.max.y - b.min.y + _gap);
            }
        }

        // Removes the extra trailing gap: widths 100 and 50 with gap 10 give 110 + 60 - 10 = 160.
        if (rW != 0) rW -= _gap;
        if (rH != 0) rH -= _gap;

        var startX = 0f;
        var startY = 0f;
        var changeX = false;
        var changeY = false;
        // Each case picks a start offset that puts the left, centre or right (and bottom, middle
        // or top) of the block at local zero. With rW 160, CENTER gives startX -80, so the row
        // spans -80 to 80. Values that name one axis leave the other axis alone.
        switch (_align)
        {
            case Align.LEFT:
                startX = 0f;
                changeX = true;
                break;
            case Align.CENTER:
                startX = -rW * 0.5f;
                changeX = true;
                break;
            case Align.RIGHT:
                startX = -rW;
                changeX = true;
                break;
            case Align.TOP:
                startY = -rH;
                changeY = true;
                break;
            case Align.MIDDLE:
                startY = -rH * 0.5f;
                changeY = true;
                break;
            case Align.BOTTOM:
                startY = 0f;
                changeY = true;
                break;
            case Align.TOP_LEFT:
                startX = 0f;
                startY = -rH;
                changeX = changeY = true;
                break;
            case Align.MIDDLE_LEFT:
                startX = 0f;
                startY = -rH * 0.5f;
                changeX = changeY = true;
                break;
            case Align.BOTTOM_LEFT:
                startX = startY = 0f;
                changeX = changeY = true;
                break;
            case Align.TOP_CENTER:
                startX = -rW * 0.5f;
                startY = -rH;
                changeX = changeY = true;
                break;
            case Align.MIDDLE_CENTER:
                startX = -rW * 0.5f;
                startY = -rH * 0.5f;
                changeX = changeY = true;
                break;
            case Align.BOTTOM_CENTER:
                startX = -rW * 0.5f;
                startY = 0f;
                changeX = changeY = true;
                break;
            case Align.TOP_RIGHT:
                startX = -rW;
                startY = -rH;
                changeX = changeY = true;
                break;
            case Align.MIDDLE_RIGHT:
                startX = -rW;
                startY = -rH * 0.5f;
                changeX = changeY = true;
                break;
            case Align.BOTTOM_RIGHT:
                startX = -rW;
                startY = 0f;
                changeX = changeY = true;
                break;
            default:
                break;
        }

        // When y is laid out, the higher child comes first. Ties, and modes that use x only, sort
        // by ascending x.
        transforms.Sort((x, y) =>
            {
                var posX = x.localPosition;
                var posY = y.localPosition;
                
                if (changeY && posX.y != posY.y)
                    return posY.y.CompareTo(posX.y);
                else
                    return posX.x.CompareTo(posY.x);
            });

        // rW is reused as a running offset along the run; rH counts down from the total height so
        // the first (highest) child is placed at the top.
        rW = 0f;
        for (int i = 0; i < transforms.Count; i++)
        {
            var it = transforms[i];
            var pos = it.localPosition;

            if (bounds.ContainsKey(it))
            {
                var b = bounds[it];

                float nX = pos.x;
                float nY = pos.y;

                if (changeX)
                {
                    // The bounds already include the child's position, so pos.x minus b.min.x puts
                    // its left edge at the running offset plus startX. In the example the first
                    // child spans -80 to 20 and the second starts at 110 - 80 = 30.
                    nX += (rW - b.min.x + startX);
                    rW += (b.max.x - b.min.x + _gap);
                }

                if (changeY)
                {
                    // The height comes off before placing, so the bottom edge lands at the
                    // remaining total; the gap comes off after.
                    rH -= (b.max.y - b.min.y);
                    nY += (rH - b.min.y + startY);
                    rH -= _gap;
                }

                it.localPosition = new Vector3(nX, nY, pos.z);
            }
            else
            {
                // Inactive children take no space. A later one sits 0.001 right of and below the
                // previous child, so it sorts after that child on the next call.
                if (i == 0)
                {
                    it.localPosition = new Vector3(changeX ? -minValueX : pos.x, changeY ? -minValueY : pos.y, pos.z);
                }
                else
                {
                    var p = transforms[i - 1];
                    var pP = p.localPosition;
                    it.localPosition = new Vector3(changeX ? pP.x + 0.001f : pos.x, changeY ? pP.y - 0.001f : pos.y, pos.z);
                }
            }
        }
    }

    /// <summary>
    /// Unity saves this field as a number, so reordering these values would change the alignment of
    /// saved objects.
    /// </summary>
    enum Align
    {
        LEFT,
        CENTER,
        RIGHT,
        TOP,
        BOTTOM,
        MIDDLE,
        TOP_LEFT,
        TOP_CENTER,
        TOP_RIGHT,
        MIDDLE_LEFT,
        MIDDLE_CENTER,
        MIDDLE_RIGHT,
        BOTTOM_LEFT,
        BOTTOM_CENTER,
        BOTTOM_RIGHT,
    }

    [SerializeField] private int _gap;
    [SerializeField] private bool isGenerate;
    [SerializeField] private Align _align = Align.CENTER;
    private int minValueX;
    private int minValueY;
}

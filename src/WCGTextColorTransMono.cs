/*
 * Colors a UI graphic's vertices with a vertical gradient, with bottomColor at the lowest vertex
 * and topColor at the highest. ModifyMesh unpacks the mesh into a triangle vertex list, recolors
 * that list and rebuilds the mesh from it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class WCGTextColorTransMono : BaseMeshEffect
{
    [SerializeField] private Color32 topColor = Color.white;
    [SerializeField] private Color32 bottomColor = Color.black;
 
    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
        {
            return;
        }

        List<UIVertex> vertexList = new List<UIVertex>();
        vh.GetUIVertexStream(vertexList);

        int count = vertexList.Count;
        ApplyGradient( vertexList, 0, count );

        vh.Clear();
        vh.AddUIVertexTriangleStream(vertexList);
    }

    private void ApplyGradient( List<UIVertex> vertexList, int start, int end )
    {
        if( vertexList.Count == 0 )
            return;

        // Both bounds start at the first vertex and the loop widens them. For example, y values 2,
        // 5 and -1 give bottom -1 and top 5.
        float bottom = vertexList[0].position.y;
        float top = vertexList[0].position.y;

        for( int i = start; i < end; i++ )
        {
            float y = vertexList[i].position.y;
            if( y > top ) top = y;
            else if( y < bottom ) bottom = y;
        }

        float puddingHeitht = top - bottom;

        for( int i = start; i < end; ++i )
        {
            UIVertex uiVertex = vertexList[i];
            // The blend factor is (y - bottom) / height. For example, y = 2 within the range -1 to
            // 5 gives 0.5, halfway between the two colors.
            uiVertex.color = Color32.Lerp( bottomColor, topColor, ( uiVertex.position.y - bottom ) / puddingHeitht );
            vertexList[i] = uiVertex;
        }
    }
}

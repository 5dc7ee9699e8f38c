/// <summary>
/// Camera post effect that, while a battle is running and a fog material is set, blits every frame
/// through that fog material; otherwise it blits through the default material. The setters write a
/// mask texture, tiling, pixel unit and offset values into named fog shader properties. Each setter
/// does nothing when fogMat is unassigned, and resetFogMask sets the mask back to null.
/// </summary>
public class WCGMainCameraFogMono : UnityEngine.MonoBehaviour
{
	public UnityEngine.Material fogMat;

	public UnityEngine.Material defaultMat;

	private void OnRenderImage(UnityEngine.RenderTexture source, UnityEngine.RenderTexture destination)
	{
		if (_AWCGGStageBattle.instance != null && _AWCGGStageBattle.instance.BattleMgr.isBattleStart && null != fogMat) {
			UnityEngine.Graphics.Blit(source, destination, fogMat);
		}
		else {
			UnityEngine.Graphics.Blit(source, destination, defaultMat);
		}
	}

	public void setFogMask(UnityEngine.Texture _texture)
	{
		if (null == fogMat) {
			return;
		}
		fogMat.SetTexture("_Mask", _texture);
	}

	public void resetFogMask()
	{
		if (null == fogMat) {
			return;
		}
		fogMat.SetTexture("_Mask", null);
	}

	public void setFogTilling(UnityEngine.Vector2 _tillingX, UnityEngine.Vector2 _tillingY, UnityEngine.Vector2 _pixelUnit)
	{
		if (null == fogMat) {
			return;
		}
		fogMat.SetFloat("_TillingX_X", _tillingX.x);
		fogMat.SetFloat("_TillingX_Y", _tillingX.y);
		fogMat.SetFloat("_TillingY_X", _tillingY.x);
		fogMat.SetFloat("_TillingY_Y", _tillingY.y);
		fogMat.SetFloat("_PixelUnitX", _pixelUnit.x);
		fogMat.SetFloat("_PixelUnitY", _pixelUnit.y);
	}

	public void setFogOffset(float _offsetX, float _offsetY)
	{
		if (null == fogMat) {
			return;
		}
		fogMat.SetFloat("_OffsetX", _offsetX);
		fogMat.SetFloat("_OffsetY", _offsetY);
	}
}

/*
 * Asset describing one antique, read when it is spawned and cleared, with lookups for sprites by
 * capture step and sounds by type.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;
using POP.Sound;

[CreateAssetMenu(menuName = "SO/AntiqueData")]
public class AntiqueData : SerializedScriptableObject
{
	public AntiqueType antiqueName;

	public Dictionary<ObjectImageCapture.CaptureStep, Sprite> spriteDict = new Dictionary<ObjectImageCapture.CaptureStep, Sprite>();

	public Vector3 antiqueClearScale = Vector3.one;

	[Range(0f, 100f)]
	public float unlockPercentage = 95;

	public AntiqueBase antiquePrefab;

	public Quaternion antiqueTargetRotation;

	public float firstPosY;

	/// <summary>
	/// 골동품 먼지 파티클 색상
	/// </summary>
	public ParticleSystem.MinMaxGradient dustColor;

	[SerializeField]
	private AnimationCurve completionCurve;
	public AnimationCurve CompletionCurve => completionCurve;

	public Dictionary<AntiqueSoundType, AudioEvent> soundDict;
	public AudioEvent GetSound(AntiqueSoundType type)
	{
		// soundDict has no initializer, so a null dictionary is treated as having no sounds.
		if (null == this.soundDict)
			return null;
		
		if (this.soundDict.ContainsKey(type))
			return soundDict[type];

		return null;
	}

	public void SetSprite(ObjectImageCapture.CaptureStep step, Sprite sprite)
	{
		// Replaces an existing sprite for the step, where Add alone would throw on a repeated key.
		if (spriteDict.ContainsKey(step))
			spriteDict[step] = sprite;
		else
			spriteDict.Add(step, sprite);
	}

	public Sprite GetSprite(ObjectImageCapture.CaptureStep step)
	{
		if (spriteDict.ContainsKey(step))
			return spriteDict[step];

		return null;
	}
}

/*
 * Three enums listing camera shake choices: the channel to shake (position or rotation), the shape
 * of the amplitude curve, and how amplitude changes with distance.
 */
using UnityEngine;


namespace MirzaBeig.ParticleSystems.Demos
{
    public enum CameraShakeTarget
    {
        Position,
        Rotation
    }

    public enum CameraShakeAmplitudeCurve
    {
        Constant,

        FadeInOut25,
        FadeInOut50,
        FadeInOut75
    }

    public enum CameraShakeAmplitudeOverDistanceCurve
    {
        Constant,

        LinearFadeIn,
        LinearFadeOut
    }
}

/*
 * Simulates a wheel-collider car once per frame: CarController.Update reads input, lets
 * Transmission choose a gear and Engine turn throttle into torque, splits that torque over the
 * driven axles and their wheels, then lets Sound, Lighting and Smoke follow the engine's RPM. Each
 * helper's Main receives the controller and works through its public fields. Wheel RPM is averaged
 * per axle at the end of a frame and read back through DrivenRpm on the next. Transmission runs
 * before Engine, so gear choices use the previous frame's engine RPM.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AxleInfo
{
    public WheelInfo leftWheel;
    public WheelInfo rightWheel;
    [Tooltip("Does this axle recieve torque?")]
    public bool motor = true;
    [Tooltip("Does this axle steer?")]
    public bool steering;
    [Tooltip("Multiplies stering angle by this. Used for multi wheel steering. Negative for rear wheel steer.")]
    public float steerCoeff;
    [HideInInspector]
    public float torque;
    [HideInInspector]
    public float axleRpm;
    [HideInInspector]
    public bool axleSlip;
}

[System.Serializable]
public class WheelInfo
{
    [Tooltip("Wheel collider corresponding to the wheel. One of the parents has to have Rigidbody for it to work!")]
    public WheelCollider collider;
    [Tooltip("Visual wheel transform corresponding to the wheel")]
    public Transform visual;
    [HideInInspector]
    public float torque;
    [HideInInspector]
    public float brakeTorque;
    [HideInInspector]
    public bool slip;
}

[System.Serializable]
public class Turbine
{
    [Tooltip("Sound to use.")]
    public AudioSource sound;
    [Tooltip("RPM of the engine that the turbine will start spinning up at.")]
    public float startRpm;
    [Tooltip("Regulates speed of turbine spinning up. Try 0.2-2")]
    public float spinupSpeedMod = 0.5f;
    [Tooltip("Turbine max rpm.")]
    public float maxRpm = 100000;
    [Tooltip("Engine power multiplier at full turbine RPM, try 0.05-1")]
    public float powerModifier = 0.3f;
    public float rpm;
    public void Main(Engine engine)
    {

        if (engine.currentRpm > startRpm)
        {
            // Chases engine RPM scaled into the turbine's range: at 3500 of 7000 with maxRpm
            // 100000 the target is 50000. At 60 frames per second with spinupSpeedMod 0.5, each
            // frame closes under 1% of the gap. Below startRpm the turbine drops to 0 at once.
            rpm = Mathf.Lerp(rpm, engine.currentRpm * (maxRpm / engine.maxRpm), Time.deltaTime * spinupSpeedMod);
            if (rpm > maxRpm)
                rpm = maxRpm;
        }
        else
        {
            rpm = 0;
        }
    }
}

[System.Serializable]
public class Sound
{

    [HideInInspector]
    public AudioSource audio;

    float oldPitch;
    float targetPitch;

    float targetVolume;

    public void Main(CarController controller)
    {
        audio = controller.GetComponent<AudioSource>();

        if (audio != null)
        {

            oldPitch = audio.pitch;

            targetPitch = 1;
            // At 4500 RPM with the defaults, (4500 - 1000) / 7000 * 2.4 = 1.2, so pitch aims near
            // 2.2 before a random wobble of up to 0.1.
            targetPitch += (((controller.engine.currentRpm - controller.engine.minRpm) / controller.engine.maxRpm) * 2.4f);

            targetPitch += UnityEngine.Random.Range(-0.1f, 0.1f);

            if (targetPitch > 10)
                targetPitch = 10;


            // In slow motion the target is scaled by timeScale; otherwise pitch rises faster than
            // it falls.
            if (Time.timeScale < 0.9f)
            {
                targetPitch *= Time.timeScale;
                audio.pitch = Mathf.Lerp(oldPitch, targetPitch, 20 * Time.deltaTime);
            }
            else
            {
                if (oldPitch < targetPitch)
                {
                    audio.pitch = Mathf.Lerp(oldPitch, targetPitch, 16 * Time.deltaTime);
                }
                else
                {
                    audio.pitch = Mathf.Lerp(oldPitch, targetPitch, 12 * Time.deltaTime);
                }
            }


            targetVolume = 0.3f;
            targetVolume += Mathf.Abs(controller.inputs.yAxis) * 0.1f;
            targetVolume += ((controller.engine.currentRpm - controller.engine.minRpm) / controller.engine.maxRpm) * 0.15f;
            audio.volume = targetVolume;
        }

        // Needs turbine.sound assigned whenever hasTurbine is set; at full turbine RPM it plays at
        // volume 0.1 and pitch 0.6.
        if (controller.engine.hasTurbine)
        {
            controller.engine.turbine.sound.volume = controller.engine.turbine.rpm / controller.engine.turbine.maxRpm * 0.1f;
            controller.engine.turbine.sound.pitch = controller.engine.turbine.rpm / controller.engine.turbine.maxRpm * 0.5f + 0.1f;
        }

    }

}

[System.Serializable]
public class Lighting
{

    [Tooltip("Point source of light at the position of left rear tail light.[optional]")]
    public Light rearLeft;
    [Tooltip("Point source of light at the position of right rear tail light.[optional]")]
    public Light rearRight;

    public void Main(CarController controller)
    {

        // Both lights must be assigned or neither changes. They burn at 4 only in a forward gear
        // without the brake, and at 8 in neutral, in reverse or while braking.
        if (rearLeft != null && rearRight != null)
        {
            if (controller.transmission.gear > 0 && !controller.brake)
            {
                rearLeft.intensity = 4;
                rearRight.intensity = 4;
            }
            else
            {
                rearLeft.intensity = 8;
                rearRight.intensity = 8;
            }
        }
    }
}

[System.Serializable]
public class Smoke
{

    [Tooltip("Exhaust particle source. [optional]")]
    public ParticleSystem exhaust;

    public void Main(CarController controller)
    {
        if (exhaust != null)
        {
            // Start speed runs from 1 toward 5 and emission toward 40 as RPM nears maxRpm.
            // Meanwhile brightness falls toward about 0.27 and alpha, 1 - brightness, rises, so
            // the smoke grows darker and denser.
            exhaust.startSpeed = controller.engine.currentRpm * 4 / controller.engine.maxRpm + 1;
            float brightness = 0.6f - (controller.engine.currentRpm / (controller.engine.maxRpm * 3));
            exhaust.startColor = new Color(brightness, brightness, brightness, 1 - brightness);
            exhaust.emissionRate = controller.engine.currentRpm / controller.engine.maxRpm * 40;
        }


    }

}

[System.Serializable]
public class Inputs
{

    [HideInInspector]
    public float xAxis;
    [HideInInspector]
    public float yAxis;
    [HideInInspector]
    public float direction;

    public void Main(CarController controller)
    {

        // On Android the accelerometer's tilt is read as both axes; the clamp below keeps a strong
        // tilt within -1 to 1.
        if (Application.platform == RuntimePlatform.Android)
        {
            xAxis = Input.acceleration.x;
            yAxis = Input.acceleration.y;
        }
        else
        {
            xAxis = Input.GetAxis("Horizontal");
            yAxis = Input.GetAxis("Vertical");
        }

        xAxis = Mathf.Clamp(xAxis, -1, 1);
        yAxis = Mathf.Clamp(yAxis, -1, 1);

        if (yAxis > 0)
            direction = 1;
        else if (yAxis == 0)
            direction = 0;
        else
            direction = -1;



        if (Input.GetKeyDown(KeyCode.Q))
            controller.awd = !controller.awd;
        if (Input.GetKeyDown(KeyCode.E))
            controller.abs = !controller.abs;



        // brake is rewritten every frame, so another brake request must be applied after this
        // call.
        if (Input.GetKey(KeyCode.Space))
        {
            controller.brake = true;
            controller.brakeTorque = controller.maxBrakeTorque;
        }
        else
        {
            controller.brake = false;
            controller.brakeTorque = 0;
        }
    }

}

[System.Serializable]
public class Engine
{
    [Tooltip("Idle RPM. The engine never turns slower.")]
    public float minRpm = 1000;
    [Tooltip("Highest RPM. The transmission shifts up near it.")]
    public float maxRpm = 7000;
    [Tooltip("Torque at full throttle before the gear ratio, shared by the driven axles.")]
    public float maxTorque = 300;
    [Tooltip("Does the engine have a turbine?")]
    public bool hasTurbine;
    public Turbine turbine = new Turbine();
    [HideInInspector]
    public float currentRpm;
    [HideInInspector]
    public float torque;

    /// <summary>
    /// RPM follows the driven axles through the gear, never below minRpm, so in neutral the engine
    /// idles. Torque is throttle times maxTorque times the gear ratio, and only in the gear's
    /// direction; a spinning turbine multiplies it by up to 1 + powerModifier.
    /// </summary>
    public void Main(CarController controller)
    {
        float ratio = controller.transmission.Ratio();
        // Driven axles at 200 RPM in first gear (ratio 12) give 2400 RPM; in neutral the ratio is
        // 0 and the engine sits at minRpm.
        currentRpm = Mathf.Max(minRpm, Mathf.Abs(controller.DrivenRpm() * ratio));

        float power = 1;
        if (hasTurbine)
        {
            turbine.Main(this);
            power += turbine.powerModifier * turbine.rpm / turbine.maxRpm;
        }

        torque = 0;
        // Throttle counts only when its sign matches the gear. First gear at full throttle with no
        // turbine gives 300 * 1 * 12 * 1 = 3600, and reverse with yAxis -0.5 gives -1800 to drive
        // backward. Opposing throttle, or any throttle in neutral, gives 0.
        if (controller.inputs.direction * controller.transmission.gear > 0)
            torque = maxTorque * power * Mathf.Abs(ratio) * controller.inputs.yAxis;
    }
}

[System.Serializable]
public class Transmission
{
    [Tooltip("Ratio of each forward gear, first gear first, final drive included. Reverse uses first gear's.")]
    public float[] gearRatios = { 12, 8, 5.5f, 4, 3 };
    [Tooltip("Shifts up above this share of the engine's maxRpm. Try 0.8-0.95")]
    public float shiftUp = 0.9f;
    [Tooltip("Shifts down below this multiple of the engine's minRpm. Try 1.2-2")]
    public float shiftDown = 1.5f;
    [Tooltip("Below this driven wheel RPM the car counts as stopped.")]
    public float stopRpm = 10;
    /// <summary>
    /// -1 is reverse, 0 is neutral and the starting value, and 1 to gearRatios.Length are the
    /// forward gears.
    /// </summary>
    [HideInInspector]
    public int gear;

    /// <summary>
    /// From a stop, throttle picks first gear and backing picks reverse. Moving in a forward gear,
    /// it shifts up near maxRpm and down near minRpm.
    /// </summary>
    public void Main(CarController controller)
    {
        Engine engine = controller.engine;
        // With no driven axle DrivenRpm is 0, so the car always counts as stopped.
        bool stopped = Mathf.Abs(controller.DrivenRpm()) < stopRpm;

        // Backing while stopped selects reverse. Throttle while stopped moves only neutral or
        // reverse into first; a higher gear is left to the downshift branch, and with the defaults
        // a stopped engine idles at minRpm, below minRpm * shiftDown, so it drops one gear per
        // frame. No branch shifts in reverse. With the defaults it shifts up above 6300 RPM,
        // stopping at the last ratio, and down below 1500: gear 2 (ratio 8) at 6400 RPM becomes
        // gear 3 (ratio 5.5), about 4400 RPM at the same wheel speed.
        if (stopped && controller.inputs.direction < 0)
            gear = -1;
        else if (stopped && controller.inputs.direction > 0 && gear <= 0)
            gear = 1;
        else if (gear > 0 && gear < gearRatios.Length && engine.currentRpm > engine.maxRpm * shiftUp)
            gear++;
        else if (gear > 1 && engine.currentRpm < engine.minRpm * shiftDown)
            gear--;
    }

    /// <summary>
    /// 0 in neutral, negative in reverse.
    /// </summary>
    public float Ratio()
    {
        if (gear == 0)
            return 0;
        // Gear n uses gearRatios[n - 1], so gear 3 gives 5.5 by default; reverse negates first
        // gear's ratio to -12.
        return gear > 0 ? gearRatios[gear - 1] : -gearRatios[0];
    }
}

public class CarController : MonoBehaviour
{
    public Inputs inputs = new Inputs();
    public Transmission transmission = new Transmission();
    public Engine engine = new Engine();
    public Sound sound = new Sound();
    public Lighting lighting = new Lighting();
    public Smoke smoke = new Smoke();
    /// <summary>
    /// Empty by default: with no axles nothing is driven and the engine stays at minRpm.
    /// </summary>
    public AxleInfo[] axleInfos = new AxleInfo[0];
    [Tooltip("Steering angle at full lock, before each axle's steerCoeff.")]
    public float maxSteerAngle = 30;
    [Tooltip("Brake torque of each wheel while braking.")]
    public float maxBrakeTorque = 1500;
    [Tooltip("A wheel whose forward slip is above this counts as slipping.")]
    public float slipLimit = 0.5f;
    [Tooltip("All wheel drive: every axle receives torque. Q toggles it.")]
    public bool awd;
    [Tooltip("Anti-lock brakes: a slipping wheel is not braked. E toggles it.")]
    public bool abs = true;
    [HideInInspector]
    public bool brake;
    [HideInInspector]
    public float brakeTorque;

    void Update()
    {
        // Set by the reset button: the car stands upright again, heading kept.
        if (ResetCarButton.ResetCar)
        {
            transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y, 0);
            ResetCarButton.ResetCar = false;
        }

        inputs.Main(this);
        // Set at the last checkpoint: the car brakes at the finish.
        if (PointsCollection.Brake)
        {
            // Applied after inputs.Main, which rewrites brake each frame and would otherwise undo
            // this.
            brake = true;
            brakeTorque = maxBrakeTorque;
        }
        transmission.Main(this);
        engine.Main(this);

        // Driven axles are counted first because engine torque is split evenly between them. With
        // none, Driven is false for every axle and the division is never reached.
        int drivenAxles = 0;
        foreach (AxleInfo axle in axleInfos)
            if (Driven(axle))
                drivenAxles++;

        foreach (AxleInfo axle in axleInfos)
        {
            // 3600 torque with awd on and two axles gives 1800 per axle, and UpdateWheel gives
            // each wheel 900.
            axle.torque = Driven(axle) ? engine.torque / drivenAxles : 0;
            UpdateWheel(axle, axle.leftWheel);
            UpdateWheel(axle, axle.rightWheel);
            axle.axleRpm = (axle.leftWheel.collider.rpm + axle.rightWheel.collider.rpm) / 2;
            axle.axleSlip = axle.leftWheel.slip || axle.rightWheel.slip;
        }

        sound.Main(this);
        lighting.Main(this);
        smoke.Main(this);
    }

    bool Driven(AxleInfo axle)
    {
        return axle.motor || awd;
    }

    /// <summary>
    /// Mean RPM of the driven axles, as of the last frame.
    /// </summary>
    public float DrivenRpm()
    {
        float rpm = 0;
        int drivenAxles = 0;
        foreach (AxleInfo axle in axleInfos)
        {
            if (Driven(axle))
            {
                rpm += axle.axleRpm;
                drivenAxles++;
            }
        }
        return drivenAxles > 0 ? rpm / drivenAxles : 0;
    }

    void UpdateWheel(AxleInfo axle, WheelInfo wheel)
    {
        WheelHit hit;
        // A wheel off the ground never counts as slipping; on the ground it slips when forward
        // slip in either direction exceeds slipLimit.
        wheel.slip = wheel.collider.GetGroundHit(out hit) && Mathf.Abs(hit.forwardSlip) > slipLimit;
        wheel.torque = axle.torque / 2;
        // ABS frees a slipping wheel so it can grip again.
        wheel.brakeTorque = abs && wheel.slip ? 0 : brakeTorque;

        wheel.collider.motorTorque = wheel.torque;
        wheel.collider.brakeTorque = wheel.brakeTorque;
        // steerCoeff defaults to 0, so a steering axle needs it set: xAxis 0.5 with the default 30
        // and a coeff of -0.5 turns the wheel -7.5 degrees.
        if (axle.steering)
            wheel.collider.steerAngle = inputs.xAxis * maxSteerAngle * axle.steerCoeff;

        if (wheel.visual != null)
        {
            Vector3 position;
            Quaternion rotation;
            wheel.collider.GetWorldPose(out position, out rotation);
            wheel.visual.position = position;
            wheel.visual.rotation = rotation;
        }
    }
}

/*
 * Drives the first car of level 1 through the input axes and held keys and checks what
 * CarController writes to the wheel colliders, lights, engine sound and exhaust smoke. Each test
 * sets axes, keys or wheel readings first and then runs frames, so the values read afterwards come
 * from the last frame.
 */
using UnityEngine;
using Xunit;

public class CarTests : Fresh
{
    CarController car;
    WheelInfo frontLeft, rearLeft, rearRight;

    /// <summary>
    /// axleInfos[0] is the steered front axle and axleInfos[1] the driven rear one, as the first
    /// test's torque and steer checks bear out.
    /// </summary>
    public CarTests()
    {
        Play(1);
        car = Find("Car1").GetComponent<CarController>();
        frontLeft = car.axleInfos[0].leftWheel;
        rearLeft = car.axleInfos[1].leftWheel;
        rearRight = car.axleInfos[1].rightWheel;
    }

    static void Drive(float throttle, float steering, int frames = 1)
    {
        Host.SetAxis("Vertical", throttle);
        Host.SetAxis("Horizontal", steering);
        for (int frame = 0; frame < frames; frame++)
            Host.Frame();
    }

    [Fact]
    public void Throttle_drives_the_motor_axle_and_steering_turns_the_front()
    {
        Drive(1, 0.5f);
        Assert.Equal(1, car.transmission.gear);
        // In first gear the engine's max torque times the first ratio is split over the two rear
        // wheels; with awd on it is split over four, as the next test checks.
        Assert.Equal(car.engine.maxTorque * car.transmission.gearRatios[0] / 2, rearLeft.collider.motorTorque);
        Assert.Equal(0, frontLeft.collider.motorTorque);
        Assert.Equal(car.maxSteerAngle / 2, frontLeft.collider.steerAngle);
        Assert.Equal(0, rearLeft.collider.steerAngle);
        Assert.Equal(car.maxSteerAngle / 2, frontLeft.visual.eulerAngles.y, 0.01f);
        Assert.Equal(0.4f, car.GetComponent<AudioSource>().volume, 0.001f);
        Assert.Equal(4, car.lighting.rearLeft.intensity);
        Assert.Equal(car.engine.minRpm / car.engine.maxRpm * 40, car.smoke.exhaust.emissionRate, 0.001f);
    }

    [Fact]
    public void Q_held_shares_the_torque_with_every_axle_and_E_held_switches_abs_once()
    {
        Host.HoldKey(KeyCode.Q);
        Host.HoldKey(KeyCode.E);
        // Both keys stay held for two frames: awd ends true, while abs is switched only once over
        // the two frames and so ends false.
        Drive(1, 0, 2);
        Assert.True(car.awd);
        Assert.False(car.abs);
        Assert.Equal(rearLeft.collider.motorTorque, frontLeft.collider.motorTorque);
        Assert.Equal(car.engine.maxTorque * car.transmission.gearRatios[0] / 4, frontLeft.collider.motorTorque);
    }

    [Fact]
    public void Space_brakes_and_abs_frees_a_slipping_wheel()
    {
        Host.HoldKey(KeyCode.Space);
        // A forward slip of 1 on the rear left wheel makes abs free that wheel's brake while the
        // rear right gets the full brake torque; with abs off both brake fully.
        rearLeft.collider.forwardSlip = 1;
        Drive(0, 0);
        Assert.Equal(car.maxBrakeTorque, rearRight.collider.brakeTorque);
        Assert.Equal(0, rearLeft.collider.brakeTorque);
        Assert.True(car.axleInfos[1].axleSlip);
        Assert.Equal(8, car.lighting.rearLeft.intensity);
        car.abs = false;
        Drive(0, 0);
        Assert.Equal(car.maxBrakeTorque, rearLeft.collider.brakeTorque);
    }

    [Fact]
    public void Gears_shift_up_near_max_rpm_down_near_min_rpm_and_into_reverse_from_a_stop()
    {
        // Wheel rpm of 600 shifts up within three frames, and engine rpm then equals wheel rpm
        // times the second ratio; 100 shifts back to first, and a stop with throttle -1 selects
        // reverse with negative torque.
        rearLeft.collider.rpm = rearRight.collider.rpm = 600;
        Drive(1, 0, 3);
        Assert.Equal(2, car.transmission.gear);
        Assert.Equal(600 * car.transmission.gearRatios[1], car.engine.currentRpm, 0.01f);
        rearLeft.collider.rpm = rearRight.collider.rpm = 100;
        Drive(1, 0, 3);
        Assert.Equal(1, car.transmission.gear);
        rearLeft.collider.rpm = rearRight.collider.rpm = 0;
        Drive(-1, 0, 2);
        Assert.Equal(-1, car.transmission.gear);
        Assert.True(rearLeft.collider.motorTorque < 0);
        Assert.Equal(8, car.lighting.rearLeft.intensity);
    }

    [Fact]
    public void A_spinning_turbine_adds_power()
    {
        car.engine.hasTurbine = true;
        car.engine.turbine.sound = new GameObject("Turbine").AddComponent<AudioSource>();
        rearLeft.collider.rpm = rearRight.collider.rpm = 400;
        // Twenty frames let the turbine spin up, so torque must be at least 1% above plain
        // first-gear torque without passing the powerModifier bonus.
        Drive(1, 0, 20);
        float plain = car.engine.maxTorque * car.transmission.gearRatios[0];
        Assert.InRange(car.engine.torque, plain * 1.01f, plain * (1 + car.engine.turbine.powerModifier));
        Assert.True(car.engine.turbine.sound.volume > 0);
    }

    [Fact]
    public void On_Android_the_tilt_steers_and_drives_clamped()
    {
        // A tilt of (2, -3) is clamped to steering 1 and drive -1, so the front wheels reach the
        // full steer angle.
        Host.SetDevice(RuntimePlatform.Android, new Vector3(2, -3, 0));
        Drive(0, 0);
        Assert.Equal(1, car.inputs.xAxis);
        Assert.Equal(-1, car.inputs.yAxis);
        Assert.Equal(car.maxSteerAngle, frontLeft.collider.steerAngle);
    }
}

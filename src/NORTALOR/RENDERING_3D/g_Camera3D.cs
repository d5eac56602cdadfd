/*
 * Shared 3D camera. Startup stores the graphics device manager and game, takes the mode from
 * g_Constants, resets and builds the first matrices, and loads the skybox. Update each frame goes
 * to ProcessCameraInput, which in no-clip fly mode turns the right stick into yaw and pitch and
 * turns keys, left stick and triggers into movement relative to the view, then rebuilds the
 * matrices. Position, Rotation and ChasePosition are public and can be set directly, but
 * ViewMatrix and ProjectionMatrix reflect them only after the next UpdateTransform. Startup must
 * run before Update, because Graphics is read every frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using NORTALOR.CONTROLLERS;
using NORTALOR.OUTPUT;
using FactGame2;
using NORTALOR.RENDERING_3D;
using NORTALOR.CONTENT;
using EasyStorage;

namespace NORTALOR.RENDERING_3D
{
    public enum CameraMode
    {
        FlyCamera = 0,
        FlyCameraNoClip = 1,
        DestinationCamera = 2,
        ChaseCameraNoClip = 3,

        /// <summary>
        /// Equals the four modes above it.
        /// </summary>
        MAX_TYPES = 4
    };

    public class g_Camera3D
    {
        //These are the main camera vectors, these can be set directly, rather then being passed in.
        public Vector3 Position = Vector3.Zero;
        /// <summary>
        /// Radians passed to CreateFromYawPitchRoll: X is yaw, Y is pitch and Z is roll.
        /// </summary>
        public Vector3 Rotation = Vector3.Zero;
        public Vector3 Up = Vector3.Up;

        /// <summary>
        /// In ChaseCameraNoClip mode, the view looks from Position at this point and ignores
        /// Rotation.
        /// </summary>
        public Vector3 ChasePosition;
        public Quaternion ChaseDirection;

        public Matrix ViewMatrix = Matrix.Identity;
        public Matrix ProjectionMatrix = Matrix.Identity;

        /// <summary>
        /// 16:9, that is 1280 / 720.
        /// </summary>
        public float AspectRatio = 1.7777777f;
        public float NearPlaneDistance = 2;
        public float FarPlaneDistance = 1000;

        public Vector3 DesiredPosition;
        public Game MainGameInstance;
        public GraphicsDeviceManager Graphics;
        public CameraMode Mode;

         public Model skybox;
         public Matrix SkyboxWorldMatrix = Matrix.Identity;

        private bool FirstMouseSample = true;

        /// <summary>
        /// Created eagerly and the only instance, since the constructor is private.
        /// </summary>
        public static readonly g_Camera3D GET = new g_Camera3D();
        private g_Camera3D()
        {

        }

        public void Startup(GraphicsDeviceManager in_Graphics, Game in_Game)
        {
            Graphics = in_Graphics;
            MainGameInstance = in_Game;
            Mode = g_Constants.GET.InitialCameraMode;
            
            // Reset sets ProjectionMatrix to identity, so UpdateTransform must follow to build the
            // real projection.
            Reset();
            UpdateTransform();

            skybox = g_ContentLoader.GeneralContent.Load<Model>("Models/skybox/skybox");
            // XNA multiplies row vectors left to right: translate by (0, 0, -5) first, then rotate
            // -90° about X, then -0.85π (about -153°) about Y.
            SkyboxWorldMatrix = Matrix.CreateTranslation(new Vector3(0,0,-5)) * Matrix.CreateRotationX(-MathHelper.PiOver2) * Matrix.CreateRotationY(-MathHelper.PiOver2 * 1.7f);
        }

        public void Reset()
        {
            FirstMouseSample = true;
            ProjectionMatrix = Matrix.Identity;
        }

        public void Update(GameTime in_GameTime)
        {
            ProcessCameraInput(in_GameTime);
        }

        private void UpdateTransform()
        {
            Matrix rotationMatrix = Matrix.CreateFromYawPitchRoll(Rotation.X, Rotation.Y, Rotation.Z);
            

            Vector3 target;

            // Both branches use world up, so a roll in Rotation.Z never tilts the view.
            if(Mode == CameraMode.ChaseCameraNoClip)
            {
                target = ChasePosition;
                ViewMatrix = Matrix.CreateLookAt(Position, target, Vector3.Up);
            }
            else
            {
                // Vector3.Backward is +Z, so with zero rotation the camera looks from Position
                // toward Position + (0, 0, 1).
                target = Position + Vector3.Transform(Vector3.Backward, rotationMatrix);
                ViewMatrix = Matrix.CreateLookAt(Position, target, Vector3.Up);
            }

            // CameraFOV is taken in degrees, and the projection is rebuilt on every call, so
            // changes to AspectRatio or the planes apply on the next transform.
            ProjectionMatrix = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(g_Constants.GET.CameraFOV), AspectRatio, NearPlaneDistance, FarPlaneDistance);
        }
        public void UpdateChaseTarget(Vector3 in_TargetPosition, Quaternion in_TargetDirection)
        {
        }

        public void ProcessCameraInput(GameTime in_GameTime)
        {
            // Scaling by frame seconds makes turning and moving rates per second; at 60 fps
            // timeDelta is about 0.0167.
            float timeDelta = (float)in_GameTime.ElapsedGameTime.TotalSeconds;
            float rotateScale = g_Constants.GET.RotateScale * timeDelta;
            float moveScale = timeDelta * g_Constants.GET.MoveScale;

            GraphicsDevice graphicsDevice = Graphics.GraphicsDevice;

            int centerX = graphicsDevice.Viewport.Width / 2;
            int centerY = graphicsDevice.Viewport.Height / 2;

            switch (Mode)
            {
                #region No Clip Flight Camera
                case CameraMode.FlyCameraNoClip:
                    // Right-stick input, scaled by rotateScale, accumulates into yaw (X) and pitch
                    // (Y); roll is left unchanged.
                    Rotation += new Vector3(g_Controller.GET.RightThumbStickReverseX(rotateScale).X, g_Controller.GET.RightThumbStickReverseY(rotateScale).Y, 0);

                    // The cursor is put back at the viewport centre every frame in this mode.
                    Mouse.SetPosition(centerX, centerY);
                    // Pitch is held within about ±89.4°, so the look direction never becomes
                    // parallel to Vector3.Up, which would leave CreateLookAt without a usable
                    // view.
                    if (Rotation.Y > MathHelper.PiOver2 - 0.01f)
                    {
                        Rotation.Y = MathHelper.PiOver2 - 0.01f;
                    }
                    else if (Rotation.Y < -MathHelper.PiOver2 + 0.01f)
                    {
                        Rotation.Y = -MathHelper.PiOver2 + 0.01f;
                    }

                    // Built from the same angles as UpdateTransform, so movement follows the
                    // direction the camera faces.
                    Quaternion orientation = Quaternion.CreateFromYawPitchRoll(Rotation.X, Rotation.Y, Rotation.Z);

                    if (g_Controller.GET.IsKeyHeld(Keys.LeftShift) || g_Controller.GET.IsKeyHeld(Keys.RightShift))
                    {
                        // Holding either Shift doubles every movement step this frame, including
                        // stick and trigger input.
                        moveScale *= 2;
                    }

                    Vector3 moveOffset = Vector3.Zero;

                    if (g_Controller.GET.IsKeyHeld(Keys.W) || g_Controller.GET.IsKeyHeld(Keys.Up))
                    {
                        // W and S move along local Z, the look axis; A and D move along local X.
                        // Each key adds 2 × moveScale, so with moveScale 0.05 and Shift held, W
                        // moves 0.2 units this frame.
                        moveOffset.Z += 2 * moveScale;
                    }
                    if (g_Controller.GET.IsKeyHeld(Keys.S) || g_Controller.GET.IsKeyHeld(Keys.Down))
                    {
                        moveOffset.Z -= 2 * moveScale;
                    }
                    if (g_Controller.GET.IsKeyHeld(Keys.A) || g_Controller.GET.IsKeyHeld(Keys.Left))
                    {
                        moveOffset.X += 2 * moveScale;
                    }
                    if (g_Controller.GET.IsKeyHeld(Keys.D) || g_Controller.GET.IsKeyHeld(Keys.Right))
                    {
                        moveOffset.X -= 2 * moveScale;
                    }
                    // The left stick adds sideways and forward motion, and the right trigger minus
                    // the left trigger gives vertical motion along local Y.
                    moveOffset += new Vector3(g_Controller.GET.LeftThumbStickReverseX(moveScale).X, moveScale * (g_Controller.RTS() - g_Controller.LTS()), g_Controller.GET.LeftThumbStick(moveScale).Y);
                    // The offset is rotated into world space and added with no collision test.
                    Position += Vector3.Transform(moveOffset, orientation);

                    // The mouse cursor is visible only while the controlling player's gamepad is
                    // connected.
                    MainGameInstance.IsMouseVisible = GamePad.GetState(g_Player.GET.ControllingPlayer).IsConnected;
                    UpdateTransform();
                    break;
                #endregion

                #region unused camera options
                /*
                 * The following cameras are incomplete.
                 **/
                case CameraMode.FlyCamera:
                    throw new System.Exception("Incomplete Camera Type");
                case CameraMode.DestinationCamera:
                    throw new System.Exception("Incomplete Camera Type");
                #endregion

                // Chase mode, and any other value, gets no input handling and only rebuilds the
                // matrices.
                default:
                    UpdateTransform();
                    break;
            }
        }
    }
}

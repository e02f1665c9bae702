/*
 * Holds the lighting state for a software renderer and uses it to shade vertex lists. The state is
 * eight light slots with an ordered list of enabled lights, a material, a light model and
 * color-material settings. CalculateMaterislBitmask turns a face and parameter pair into a field
 * bitmask. SetColorMaterial writes colors into those fields, and UpdateMaterial rebuilds the base
 * colors and each enabled light's cached light-times-material products. UpdateLighting and
 * ComputeLightPositions must fill the flags, directions, half vectors and products before
 * CalculateLighting reads them. Per-vertex materials replace the current material while shading.
 */
namespace Cylarel.Drawing3D.Software {

    using System;
    using System.Collections.Generic;

    using Cylarel.Drawing3D.Software.Library.Constants;

    internal class LightAttributes {
        /// <summary>
        /// Index 0 is the front face and index 1 the back face. Each entry holds material emission
        /// plus material ambient times model ambient, and every shaded color starts from it.
        /// </summary>
        public ColorValue[] m_BaseColor = { new ColorValue(), new ColorValue() };
        private bool m_bEnabled = true;
        /// <summary>
        /// Enabled lights in the order they were enabled. Enable and Disable keep this list in step
        /// with each slot's Enabled flag, so a light never appears twice.
        /// </summary>
        private List<LightSource> m_EnabledList;
        /// <summary>
        /// Slots are indexed by the light constant minus GL_LIGHT0, so only GL_LIGHT0 through
        /// GL_LIGHT0+7 are valid.
        /// </summary>
        private LightSource[] m_Light = new LightSource[8];
        private Material m_Material;
        private Lightmodel m_Model;
        private bool m_bNeedEyeCoords;
        /// <summary>
        /// When true, CalculateLighting returns without shading anything.
        /// </summary>
        private bool m_bNeedVertices;
        /// <summary>
        /// Union of the Flags of all enabled lights, rebuilt on every UpdateLighting call.
        /// </summary>
        private LightState m_eFlags;
        private int m_iColorMaterialFace = ContextEnums.GL_FRONT_AND_BACK;
        private int m_iColorMaterialMode = ContextEnums.GL_AMBIENT_AND_DIFFUSE;
        /// <summary>
        /// Selects which material fields SetColorMaterial overwrites and which fields
        /// UpdateColorMaterial and UpdateMaterials refresh.
        /// </summary>
        private MaterialValues m_eColorMaterialBitmask;
        private bool m_bColorMaterialEnabled;

        public LightAttributes() {
            this.m_EnabledList = new List<LightSource>();
            this.m_Material = new Material();
            this.m_Model = new Lightmodel();
            for (int i = 0; i < this.m_Light.Length; i++) {
                this.m_Light[i] = new LightSource();
            }
            // Both faces default to 0.2 ambient, 0.8 diffuse, black specular and emission, alpha 1
            // and shininess 0, which are the OpenGL default material values.
            this.m_Material.FrontAmbient = new ColorValue(0.2f, 0.2f, 0.2f, 1.0f);
            this.m_Material.FrontDiffuse = new ColorValue(0.8f, 0.8f, 0.8f, 1.0f);
            this.m_Material.FrontSpecular = new ColorValue(0, 0, 0, 1.0f);
            this.m_Material.FrontEmission = new ColorValue(0, 0, 0, 1.0f);
            this.m_Material.FrontShininess = 0.0f;
            this.m_Material.BackAmbient = new ColorValue(0.2f, 0.2f, 0.2f, 1.0f);
            this.m_Material.BackDiffuse = new ColorValue(0.8f, 0.8f, 0.8f, 1.0f);
            this.m_Material.BackSpecular = new ColorValue(0, 0, 0, 1.0f);
            this.m_Material.BackEmission = new ColorValue(0, 0, 0, 1.0f);
            this.m_Material.BackShininess = 0.0f;
            // Casting -1 to the legal mask sets every bit, so the legality check cannot reject.
            // With the default face and mode the mask has four bits: front and back ambient and
            // diffuse.
            this.m_eColorMaterialBitmask = this.CalculateMaterislBitmask(this.m_iColorMaterialFace, this.m_iColorMaterialMode, (MaterialValues)(-1), null);
            this.m_bColorMaterialEnabled = false;
        }

        /// <summary>
        /// Maps pname to its front and back bits, then keeps only the requested face's bits. An
        /// unknown pname, an unknown face or a bit outside legal throws ArgumentException with
        /// where as the message. For example, GL_BACK with GL_SPECULAR gives
        /// FRONT_SPECULAR|BACK_SPECULAR, which is then masked down to BACK_SPECULAR.
        /// </summary>
        public MaterialValues CalculateMaterislBitmask(int face, int pname, MaterialValues legal, string where) {
            MaterialValues bitmask = MaterialValues.NONE;
            switch (pname) {
                case ContextEnums.GL_EMISSION:
                    bitmask |= MaterialValues.FRONT_EMISSION | MaterialValues.BACK_EMISSION;
                    break;
                case ContextEnums.GL_AMBIENT:
                    bitmask |= MaterialValues.FRONT_AMBIENT | MaterialValues.BACK_AMBIENT;
                    break;
                case ContextEnums.GL_DIFFUSE:
                    bitmask |= MaterialValues.FRONT_DIFFUSE | MaterialValues.BACK_DIFFUSE;
                    break;
                case ContextEnums.GL_SPECULAR:
                    bitmask |= MaterialValues.FRONT_SPECULAR | MaterialValues.BACK_SPECULAR;
                    break;
                case ContextEnums.GL_SHININESS:
                    bitmask |= MaterialValues.FRONT_SHININESS | MaterialValues.BACK_SHININESS;
                    break;
                case ContextEnums.GL_AMBIENT_AND_DIFFUSE:
                    bitmask |= MaterialValues.FRONT_AMBIENT | MaterialValues.BACK_AMBIENT;
                    bitmask |= MaterialValues.FRONT_DIFFUSE | MaterialValues.BACK_DIFFUSE;
                    break;
                case ContextEnums.GL_COLOR_INDEXES:
                    bitmask |= MaterialValues.FRONT_INDEXES | MaterialValues.BACK_INDEXES;
                    break;
                default:
                    throw new ArgumentException(where);
            }
            if (face == ContextEnums.GL_FRONT) {
                bitmask &= MaterialValues.FRONT_AMBIENT | MaterialValues.FRONT_DIFFUSE | MaterialValues.FRONT_SPECULAR | MaterialValues.FRONT_EMISSION | MaterialValues.FRONT_SHININESS | MaterialValues.FRONT_INDEXES;
            }
            else if (face == ContextEnums.GL_BACK) {
                bitmask &= MaterialValues.BACK_AMBIENT | MaterialValues.BACK_DIFFUSE | MaterialValues.BACK_SPECULAR | MaterialValues.BACK_EMISSION | MaterialValues.BACK_SHININESS | MaterialValues.BACK_INDEXES;
            }
            else if (face != ContextEnums.GL_FRONT_AND_BACK) {
                throw new ArgumentException(where);
            }
            // Rejects any chosen bit that legal does not allow. For example, a legal mask without
            // shininess bits makes GL_SHININESS throw.
            if ((bitmask & ~legal) != 0) {
                throw new ArgumentException(where);
            }
            return bitmask;
        }

        public int SetColorMaterial(ColorValue color) {
            return this.SetColorMaterial(this.m_Material, color);
        }

        /// <summary>
        /// Copies color into each ambient, diffuse and specular field flagged in the color-material
        /// bitmask and returns how many fields were written, from 0 to 6. Emission, shininess and
        /// index bits are never written here. The default mask writes 4 fields.
        /// </summary>
        public int SetColorMaterial(Material aoMaterial, ColorValue color) {
            int count = 0;
            if ((this.m_eColorMaterialBitmask & MaterialValues.FRONT_AMBIENT) != 0) {
                aoMaterial.FrontAmbient = color;
                count++;
            }
            if ((this.m_eColorMaterialBitmask & MaterialValues.FRONT_DIFFUSE) != 0) {
                aoMaterial.FrontDiffuse = color;
                count++;
            }
            if ((this.m_eColorMaterialBitmask & MaterialValues.FRONT_SPECULAR) != 0) {
                aoMaterial.FrontSpecular = color;
                count++;
            }
            if ((this.m_eColorMaterialBitmask & MaterialValues.BACK_AMBIENT) != 0) {
                aoMaterial.BackAmbient = color;
                count++;
            }
            if ((this.m_eColorMaterialBitmask & MaterialValues.BACK_DIFFUSE) != 0) {
                aoMaterial.BackDiffuse = color;
                count++;
            }
            if ((this.m_eColorMaterialBitmask & MaterialValues.BACK_SPECULAR) != 0) {
                aoMaterial.BackSpecular = color;
                count++;
            }
            return count;
        }

        /// <summary>
        /// The color must be stored before UpdateMaterial runs. In the other order, the cached
        /// products would be built from the old material colors.
        /// </summary>
        public void UpdateColorMaterial(Context ctx, ColorValue color) {
            this.SetColorMaterial(color);
            this.UpdateMaterial(ctx, this.m_eColorMaterialBitmask);
        }

        /// <summary>
        /// Recomputes only the cached state that depends on the flagged material fields. Untouched
        /// fields keep their earlier products.
        /// </summary>
        public void UpdateMaterial(Context ctx, MaterialValues bitmask) {
            List<LightSource> enabled_list = this.m_EnabledList;
            if (bitmask == 0) {
                return;
            }
            // The base color depends on both emission and ambient, so a change to either one
            // rebuilds it.
            if ((bitmask & (MaterialValues.FRONT_AMBIENT | MaterialValues.FRONT_EMISSION)) != 0) {
                this.m_BaseColor[0].CopyRGB(this.m_Material.FrontEmission);
                this.m_BaseColor[0] += this.m_Material.FrontAmbient * this.m_Model.Ambient;
            }
            if ((bitmask & (MaterialValues.BACK_AMBIENT | MaterialValues.BACK_EMISSION)) != 0) {
                this.m_BaseColor[1].CopyRGB(this.m_Material.BackEmission);
                this.m_BaseColor[1] += this.m_Material.BackAmbient * this.m_Model.Ambient;
            }
            // Caches light color times material color for each flagged field, with index 0 for
            // front and 1 for back. The shading loops read these products instead of multiplying
            // per vertex.
            foreach (LightSource light in enabled_list) {
                if ((bitmask & MaterialValues.FRONT_AMBIENT) != 0) {
                    light.MatAmbient[0].CopyRGB(light.Ambient * this.m_Material.FrontAmbient);
                }
                if ((bitmask & MaterialValues.BACK_AMBIENT) != 0) {
                    light.MatAmbient[1].CopyRGB(light.Ambient * this.m_Material.BackAmbient);
                }
                if ((bitmask & MaterialValues.FRONT_DIFFUSE) != 0) {
                    light.MatDiffuse[0].CopyRGB(light.Diffuse * this.m_Material.FrontDiffuse);
                }
                if ((bitmask & MaterialValues.BACK_DIFFUSE) != 0) {
                    light.MatDiffuse[1].CopyRGB(light.Diffuse * this.m_Material.BackDiffuse);
                }
                if ((bitmask & MaterialValues.FRONT_SPECULAR) != 0) {
                    light.MatSpecular[0].CopyRGB(light.Specular * this.m_Material.FrontSpecular);
                }
                if ((bitmask & MaterialValues.BACK_SPECULAR) != 0) {
                    light.MatSpecular[1].CopyRGB(light.Specular * this.m_Material.BackSpecular);
                }
            }
            // Shininess changes leave the light products alone. They only drop the cached shine
            // table for the affected side.
            if ((bitmask & MaterialValues.FRONT_SHININESS) != 0) {
                this.InvalidateShineTable(ctx, 0);
            }
            if ((bitmask & MaterialValues.BACK_SHININESS) != 0) {
                this.InvalidateShineTable(ctx, 1);
            }
        }

        /// <summary>
        /// Releases one reference on the side's current table before clearing the slot. A slot that
        /// is already null is just left null. Side 0 is front and side 1 is back.
        /// </summary>
        public void InvalidateShineTable(Context ctx, int side) {
            if (ctx.ShineTable[side] != null) {
                ctx.ShineTable[side].refcount--;
            }
            ctx.ShineTable[side] = null;
        }

        /// <summary>
        /// aiLight must be GL_LIGHT0+n with n from 0 to 7, otherwise the array index throws. For
        /// example, GL_LIGHT0+2 uses slot 2. Enabling a light that is already enabled adds nothing.
        /// </summary>
        public void Enable(int aiLight) {
            if (!this.m_Light[aiLight - ContextEnums.GL_LIGHT0].Enabled) {
                this.m_Light[aiLight - ContextEnums.GL_LIGHT0].Enabled = true;
                this.m_EnabledList.Add(this.m_Light[aiLight - ContextEnums.GL_LIGHT0]);
            }
        }

        /// <summary>
        /// Disabling a light that is not enabled leaves both its flag and the list unchanged.
        /// </summary>
        public void Disable(int aiLight) {
            if (this.m_Light[aiLight - ContextEnums.GL_LIGHT0].Enabled) {
                this.m_Light[aiLight - ContextEnums.GL_LIGHT0].Enabled = false;
                this.m_EnabledList.Remove(this.m_Light[aiLight - ContextEnums.GL_LIGHT0]);
            }
        }

        /// <summary>
        /// Clears the flags and the eye-coordinate need first, so a disabled lighting state returns
        /// with both cleared.
        /// </summary>
        public void UpdateLighting(Context ctx) {
            this.m_bNeedEyeCoords = false;
            this.m_eFlags = LightState.NONE;
            if (!this.m_bEnabled) {
                return;
            }
            foreach (LightSource light in this.m_EnabledList) {
                this.m_eFlags |= light.Flags;
            }
            // Vertices are needed for spot or positional lights, separate specular color, or a
            // local viewer. Any of these also forces eye coordinates (see the check below).
            this.m_bNeedVertices = (this.m_eFlags & (LightState.LIGHT_SPOT | LightState.LIGHT_POSITIONAL)) != 0 || (this.m_Model.ColorControl == ContextEnums.GL_SEPARATE_SPECULAR_COLOR) || this.m_Model.LocalViewer;
            this.m_bNeedEyeCoords = (this.m_eFlags & LightState.LIGHT_POSITIONAL) != 0 || this.m_Model.LocalViewer;
            if (this.m_bNeedVertices) {
                this.m_bNeedEyeCoords = true;
            }
            // Two-sided lighting refreshes both faces, while one-sided refreshes only the front.
            // Shininess bits are not passed, so shine tables survive this call.
            if (this.m_Model.TwoSide) {
                this.UpdateMaterial(ctx, MaterialValues.FRONT_AMBIENT | MaterialValues.BACK_AMBIENT | MaterialValues.FRONT_DIFFUSE | MaterialValues.BACK_DIFFUSE | MaterialValues.FRONT_SPECULAR | MaterialValues.BACK_SPECULAR | MaterialValues.FRONT_EMISSION | MaterialValues.BACK_EMISSION);
            }
            else {
                this.UpdateMaterial(ctx, MaterialValues.FRONT_AMBIENT | MaterialValues.FRONT_DIFFUSE | MaterialValues.FRONT_SPECULAR | MaterialValues.FRONT_EMISSION);
            }
        }

        /// <summary>
        /// For each enabled light, sets Position from EyePosition, either directly or mapped
        /// through the inverse modelview when eye coordinates are not used. Directional lights then
        /// get a normalized direction and half vector, and spot lights get a normalized axis and,
        /// when directional, a precomputed attenuation.
        /// </summary>
        public void ComputeLightPositions(bool abCtxNeedEyeCoords, Matrix amModelView, Vector3 avCtxEyeZDir) {
            foreach (LightSource light in this.m_EnabledList) {
                if (abCtxNeedEyeCoords) {
                    light.Position = light.EyePosition;
                }
                else {
                    // The inverse is rebuilt for every light in the loop, not once per call.
                    Matrix mInv = new Matrix(amModelView.Inverse);
                    light.Position = mInv.TransformPoint(light.EyePosition);
                }
                // A light without LIGHT_POSITIONAL treats its position as a direction, so
                // normalizing it gives the unit vector toward the light.
                if ((light.Flags & LightState.LIGHT_POSITIONAL) == 0) {
                    light.VPInfNorm = new Vector3(light.Position);
                    light.VPInfNorm = light.VPInfNorm.Normalize();
                    if (!this.m_Model.LocalViewer) {
                        // Half vector between the light direction and the eye Z direction. It is
                        // only updated when there is no local viewer.
                        light.HInfNorm = light.VPInfNorm + avCtxEyeZDir;
                        light.HInfNorm = light.HInfNorm.Normalize();
                    }
                    // Directional lights start unattenuated. The spot branch below may overwrite
                    // this value.
                    light.VPInfSpotAttenuation = 1.0f;
                }
                if ((light.Flags & LightState.LIGHT_SPOT) != 0) {
                    if (abCtxNeedEyeCoords) {
                        light.NormDirection = light.EyeDirection;
                    }
                    else {
                        // The axis goes through TransformNormal of the modelview itself, not
                        // through the inverse used for the position.
                        light.NormDirection = amModelView.TransformNormal(light.EyeDirection);
                    }
                    light.NormDirection = light.NormDirection.Normalize();
                    if ((light.Flags & LightState.LIGHT_POSITIONAL) == 0) {
                        // Cosine between the spot axis and the direction from the light. Only
                        // values above CosCutoff fall inside the cone.
                        double dot = -(light.VPInfNorm * new Vector3(light.NormDirection));
                        if (dot > light.CosCutoff) {
                            // Scales the cosine into table rows 0 to 511 and interpolates: column
                            // 0 is the row value and column 1 its step. For example, dot 0.5 gives
                            // idx 255.5 and k 255, so the result is T[255,0] + 0.5*T[255,1]. A dot
                            // of 1 needs row 511.
                            double idx = dot * 511.0;
                            int k = (int)idx;
                            light.VPInfSpotAttenuation = (float)(light.SpotExpTable[k, 0] + (idx - k) * light.SpotExpTable[k, 1]);
                        }
                        else {
                            light.VPInfSpotAttenuation = 0.0f;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shading reads the cached products, base colors, half vectors and shine tables, so
        /// UpdateLighting and ComputeLightPositions must have run first. Zero enabled lights take
        /// the general path and yield the base colors alone.
        /// </summary>
        public void CalculateLighting(Context ctx, List<Vertex> aoVertexBuffer, bool abUseMaterial) {
            if (this.m_bNeedVertices) {
                return;
            }
            // Only a count of 1 goes to the single-light path, which reads element 0 of the list.
            if (this.m_EnabledList.Count == 1) {
                this.LightFastRgbaSingle(ctx, aoVertexBuffer, abUseMaterial);
                return;
            }
            this.LightFastRgba(ctx, aoVertexBuffer, abUseMaterial);
        }

        /// <summary>
        /// Single-light path. The scene color is the light's ambient product plus the base color,
        /// with alpha from the diffuse alpha. It is rebuilt for every vertex when per-vertex
        /// materials are in use, and otherwise only for the first vertex, when nVerts is 0.
        /// ctx.ShineTable must be set for any side whose specular term is reached.
        /// </summary>
        private void LightFastRgbaSingle(Context ctx, List<Vertex> aoVertexBuffer, bool abUseMaterial) {
            LightSource posLight = this.m_EnabledList[0];
            ColorValue[] sceneColor = { new ColorValue(), new ColorValue() };
            int nVerts = 0;
            foreach (Vertex vert in aoVertexBuffer) {
                if (abUseMaterial) {
                    this.UpdateMaterials(ctx, vert);
                }
                if (abUseMaterial) {
                    sceneColor[0].Copy(posLight.MatAmbient[0]);
                    sceneColor[0] += this.m_BaseColor[0];
                    sceneColor[0].A = this.m_Material.FrontDiffuse.A;
                    if (this.Model.TwoSide) {
                        sceneColor[1].Copy(posLight.MatAmbient[1]);
                        sceneColor[1] += this.m_BaseColor[1];
                        sceneColor[1].A = this.m_Material.BackDiffuse.A;
                    }
                }
                else if (nVerts == 0) {
                    sceneColor[0].Copy(posLight.MatAmbient[0]);
                    sceneColor[0] += this.m_BaseColor[0];
                    sceneColor[0].A = this.m_Material.FrontDiffuse.A;
                    if (this.Model.TwoSide) {
                        sceneColor[1].Copy(posLight.MatAmbient[1]);
                        sceneColor[1] += this.m_BaseColor[1];
                        sceneColor[1].A = this.m_Material.BackDiffuse.A;
                    }
                }
                // The sign of normal·light picks the lit face. A negative value lights the back
                // color with the negated dot and leaves the front at scene color only. Zero or
                // positive lights the front and leaves the back unlit.
                double d_ln = vert.Normal * posLight.VPInfNorm;
                if (d_ln < 0) {
                    if (this.Model.TwoSide) {
                        // Negated so the back face measures its half-vector cosine against the
                        // reversed normal.
                        double dot_ln = -(vert.Normal * posLight.HInfNorm);
                        ColorValue cirgb = new ColorValue(sceneColor[1]);
                        cirgb += (-d_ln) * posLight.MatDiffuse[1];
                        if (dot_ln > 0) {
                            float energy_out = ctx.ShineTable[1].GetTabEntry((float)dot_ln);
                            cirgb += (energy_out) * posLight.MatSpecular[1];
                        }
                        vert.SecondColor.Copy(cirgb);
                        // The back color's alpha comes from the back scene color, not from the
                        // specular or diffuse products.
                        vert.SecondColor.A = sceneColor[1].A;
                    }
                    // The front color gets only the scene color, with no diffuse or specular term,
                    // when the light is behind the surface.
                    vert.Color.Copy(sceneColor[0]);
                }
                else {
                    double dot_ln = vert.Normal * posLight.HInfNorm;
                    ColorValue cirgb = new ColorValue(sceneColor[0]);
                    cirgb += d_ln * posLight.MatDiffuse[0];
                    if (dot_ln > 0) {
                        float energy_out = ctx.ShineTable[0].GetTabEntry((float)dot_ln);
                        cirgb += (energy_out) * posLight.MatSpecular[0];
                    }
                    vert.Color.Copy(cirgb);
                    vert.Color.A = sceneColor[0].A;
                    if (this.Model.TwoSide) {
                        vert.SecondColor.Copy(sceneColor[1]);
                    }
                }
                nVerts++;
            }
        }

        /// <summary>
        /// General path. Each vertex starts from the base colors, and every enabled light adds its
        /// ambient product. Diffuse and specular go to the front when normal·light is positive,
        /// otherwise to the back when two-sided. Alpha is the diffuse alpha, refreshed per vertex
        /// when materials change.
        /// </summary>
        private void LightFastRgba(Context ctx, List<Vertex> aoVertexBuffer, bool abUseMaterial) {
            float[] constAlpha = new float[2];
            constAlpha[0] = this.m_Material.FrontDiffuse.A;
            constAlpha[1] = this.m_Material.BackDiffuse.A;
            foreach (Vertex vert in aoVertexBuffer) {
                ColorValue[] sceneColor = { new ColorValue(), new ColorValue() };
                if (abUseMaterial) {
                    this.UpdateMaterials(ctx, vert);
                    constAlpha[0] = this.m_Material.FrontDiffuse.A;
                    if (this.Model.TwoSide) {
                        constAlpha[1] = this.m_Material.BackDiffuse.A;
                    }
                }
                sceneColor[0].Copy(this.m_BaseColor[0]);
                if (this.Model.TwoSide) {
                    sceneColor[1].Copy(this.m_BaseColor[1]);
                }
                foreach (LightSource light in this.m_EnabledList) {
                    sceneColor[0] += light.MatAmbient[0];
                    if (this.Model.TwoSide) {
                        sceneColor[1] += light.MatAmbient[1];
                    }
                    double d_ln = vert.Normal * light.VPInfNorm;
                    if (d_ln > 0) {
                        sceneColor[0] += d_ln * light.MatDiffuse[0];
                        double dot_ln = vert.Normal * light.HInfNorm;
                        if (dot_ln > 0) {
                            double energy_out = ctx.ShineTable[0].GetTabEntry((float)dot_ln);
                            sceneColor[0] += energy_out * light.MatSpecular[0];
                        }
                    }
                    else if (this.Model.TwoSide) {
                        sceneColor[1] += (-d_ln) * light.MatDiffuse[1];
                        double dot_ln = -(vert.Normal * light.HInfNorm);
                        if (dot_ln > 0) {
                            double energy_out = ctx.ShineTable[1].GetTabEntry((float)dot_ln);
                            sceneColor[1] += energy_out * light.MatSpecular[1];
                        }
                    }
                }
                vert.Color.Copy(sceneColor[0]);
                vert.Color.A = constAlpha[0];
                if (this.Model.TwoSide) {
                    vert.SecondColor.Copy(sceneColor[1]);
                    vert.SecondColor.A = constAlpha[1];
                }
            }
        }

        /// <summary>
        /// Replaces m_Material with the vertex's material and refreshes only the color-material
        /// fields, then has the context revalidate its lighting tables. m_Material keeps the last
        /// vertex's material after shading.
        /// </summary>
        private void UpdateMaterials(Context ctx, Vertex aoVertex) {
            this.m_Material = aoVertex.Material;
            this.UpdateMaterial(ctx, this.m_eColorMaterialBitmask);
            ctx.ValidateAllLightingTables();
        }

        /// <summary>
        /// Setting the face or mode does not recompute ColorMaterialBitmask. The mask keeps its old
        /// value until it is set separately.
        /// </summary>
        public int ColorMaterialFace {
            get { return this.m_iColorMaterialFace; }
            set { this.m_iColorMaterialFace = value; }
        }

        public int ColorMaterialMode {
            get { return this.m_iColorMaterialMode; }
            set { this.m_iColorMaterialMode = value; }
        }

        /// <summary>
        /// Assigning here skips the validation done by CalculateMaterislBitmask.
        /// </summary>
        public MaterialValues ColorMaterialBitmask {
            get { return this.m_eColorMaterialBitmask; }
            set { this.m_eColorMaterialBitmask = value; }
        }

        public bool ColorMaterialEnabled {
            get { return this.m_bColorMaterialEnabled; }
            set { this.m_bColorMaterialEnabled = value; }
        }

        public bool Enabled {
            get { return this.m_bEnabled; }
            set { this.m_bEnabled = value; }
        }

        public Material Material {
            get { return this.m_Material; }
        }

        public LightSource[] Light {
            get { return this.m_Light; }
        }

        public Lightmodel Model {
            get { return this.m_Model; }
            set { this.m_Model = value; }
        }

        /// <summary>
        /// UpdateLighting overwrites this value on each call.
        /// </summary>
        public bool NeedEyeCoords {
            get { return this.m_bNeedEyeCoords; }
            set { this.m_bNeedEyeCoords = value; }
        }
    }
}

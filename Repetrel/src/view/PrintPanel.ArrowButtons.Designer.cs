namespace Repetrel.view
{
    partial class PrintPanel
    {
        private void InitializeArrowButtons()
        {
            this.arrowButtonYPlus.MaximumSize = new System.Drawing.Size(80, 150);
            this.arrowButtonYPlus.MinimumSize = new System.Drawing.Size(80, 150);
            this.arrowButtonYPlus.Name = "arrowButtonYPlus";
            this.arrowButtonYPlus.PossibleFineValues = ".05;0.5;5.0";
            this.arrowButtonYPlus.PossibleValues = "1;10;100";
            this.arrowButtonYPlus.Rotation = 90;
            this.arrowButtonYPlus.Size = new System.Drawing.Size(80, 150);
            this.arrowButtonYPlus.TabIndex = 52;
            this.arrowButtonYPlus.TabStop = false;
            this.arrowButtonYPlus.Text = "arrowButton1";
            this.arrowButtonYPlus.Title = "+Y";
            this.arrowButtonYPlus.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonYPlus.UseVisualStyleBackColor = true;
            this.arrowButtonYPlus.Click += new System.EventHandler(this.arrowButtonYPlus_Click);
            // 
            // arrowButtonZMinus
            // 
            this.arrowButtonZMinus.ArrowBaseHeight = 0.6F;
            this.arrowButtonZMinus.ArrowHeadWidth = 25;
            this.arrowButtonZMinus.Clicked = false;
            this.arrowButtonZMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonZMinus.GradientEndColor = System.Drawing.Color.MediumAquamarine;
            this.arrowButtonZMinus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonZMinus.HighGradientEndColor = System.Drawing.Color.Green;
            this.arrowButtonZMinus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonZMinus.Location = new System.Drawing.Point(444, -1);
            this.arrowButtonZMinus.MaximumSize = new System.Drawing.Size(80, 140);
            this.arrowButtonZMinus.MinimumSize = new System.Drawing.Size(80, 140);
            this.arrowButtonZMinus.Name = "arrowButtonZMinus";
            this.arrowButtonZMinus.PossibleFineValues = ".005;0.05;.50";
            this.arrowButtonZMinus.PossibleValues = "0.1;1;10";
            this.arrowButtonZMinus.Rotation = 270;
            this.arrowButtonZMinus.Size = new System.Drawing.Size(80, 140);
            this.arrowButtonZMinus.TabIndex = 52;
            this.arrowButtonZMinus.TabStop = false;
            this.arrowButtonZMinus.Text = "arrowButton1";
            this.arrowButtonZMinus.Title = "-Z";
            this.arrowButtonZMinus.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolTip1.SetToolTip(this.arrowButtonZMinus, "Moves Z axis UP, Towards the print head");
            this.arrowButtonZMinus.UseVisualStyleBackColor = true;
            this.arrowButtonZMinus.Click += new System.EventHandler(this.arrowButtonZMinus_Click);
            // 
            // arrowButtonZPlus
            // 
            this.arrowButtonZPlus.ArrowBaseHeight = 0.6F;
            this.arrowButtonZPlus.ArrowHeadWidth = 25;
            this.arrowButtonZPlus.Clicked = false;
            this.arrowButtonZPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonZPlus.GradientEndColor = System.Drawing.Color.MediumAquamarine;
            this.arrowButtonZPlus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonZPlus.HighGradientEndColor = System.Drawing.Color.Green;
            this.arrowButtonZPlus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonZPlus.Location = new System.Drawing.Point(444, 166);
            this.arrowButtonZPlus.MaximumSize = new System.Drawing.Size(80, 140);
            this.arrowButtonZPlus.MinimumSize = new System.Drawing.Size(80, 140);
            this.arrowButtonZPlus.Name = "arrowButtonZPlus";
            this.arrowButtonZPlus.PossibleFineValues = ".005;0.05;.50";
            this.arrowButtonZPlus.PossibleValues = "0.1;1;10";
            this.arrowButtonZPlus.Rotation = 90;
            this.arrowButtonZPlus.Size = new System.Drawing.Size(80, 140);
            this.arrowButtonZPlus.TabIndex = 52;
            this.arrowButtonZPlus.TabStop = false;
            this.arrowButtonZPlus.Text = "arrowButton1";
            this.arrowButtonZPlus.Title = "+Z";
            this.arrowButtonZPlus.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolTip1.SetToolTip(this.arrowButtonZPlus, "Moves Z axis Down, away the print head");
            this.arrowButtonZPlus.UseVisualStyleBackColor = true;
            this.arrowButtonZPlus.Click += new System.EventHandler(this.arrowButtonZPlus_Click);
            // 
            // arrowButtonYMinus
            // 
            this.arrowButtonYMinus.ArrowBaseHeight = 0.6F;
            this.arrowButtonYMinus.ArrowHeadWidth = 25;
            this.arrowButtonYMinus.Clicked = false;
            this.arrowButtonYMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonYMinus.GradientEndColor = System.Drawing.Color.SkyBlue;
            this.arrowButtonYMinus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonYMinus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.arrowButtonYMinus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonYMinus.Location = new System.Drawing.Point(184, 3);
            this.arrowButtonYMinus.MaximumSize = new System.Drawing.Size(80, 150);
            this.arrowButtonYMinus.MinimumSize = new System.Drawing.Size(80, 150);
            this.arrowButtonYMinus.Name = "arrowButtonYMinus";
            this.arrowButtonYMinus.PossibleFineValues = ".05;0.5;5.0";
            this.arrowButtonYMinus.PossibleValues = "1;10;100";
            this.arrowButtonYMinus.Rotation = 270;
            this.arrowButtonYMinus.Size = new System.Drawing.Size(80, 150);
            this.arrowButtonYMinus.TabIndex = 52;
            this.arrowButtonYMinus.TabStop = false;
            this.arrowButtonYMinus.Text = "arrowButton1";
            this.arrowButtonYMinus.Title = "-Y";
            this.arrowButtonYMinus.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonYMinus.UseVisualStyleBackColor = true;
            this.arrowButtonYMinus.Click += new System.EventHandler(this.arrowButtonYMinus_Click);
            // 
            // arrowButtonXMinus
            // 
            this.arrowButtonXMinus.ArrowBaseHeight = 0.6F;
            this.arrowButtonXMinus.ArrowHeadWidth = 25;
            this.arrowButtonXMinus.Clicked = false;
            this.arrowButtonXMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonXMinus.GradientEndColor = System.Drawing.Color.BurlyWood;
            this.arrowButtonXMinus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonXMinus.HighGradientEndColor = System.Drawing.Color.Sienna;
            this.arrowButtonXMinus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonXMinus.Location = new System.Drawing.Point(6, 116);
            this.arrowButtonXMinus.Name = "arrowButtonXMinus";
            this.arrowButtonXMinus.PossibleFineValues = ".05;0.5;5.0";
            this.arrowButtonXMinus.PossibleValues = "1;10;100";
            this.arrowButtonXMinus.Rotation = 180;
            this.arrowButtonXMinus.Size = new System.Drawing.Size(177, 80);
            this.arrowButtonXMinus.TabIndex = 52;
            this.arrowButtonXMinus.TabStop = false;
            this.arrowButtonXMinus.Text = "arrowButton1";
            this.arrowButtonXMinus.Title = "-X";
            this.arrowButtonXMinus.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonXMinus.UseVisualStyleBackColor = true;
            this.arrowButtonXMinus.Click += new System.EventHandler(this.arrowButtonXMinus_Click);
            // 
            // arrowButtonXPlus
            // 
            this.arrowButtonXPlus.ArrowBaseHeight = 0.6F;
            this.arrowButtonXPlus.ArrowHeadWidth = 25;
            this.arrowButtonXPlus.BackColor = System.Drawing.Color.Black;
            this.arrowButtonXPlus.Clicked = false;
            this.arrowButtonXPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonXPlus.GradientEndColor = System.Drawing.Color.BurlyWood;
            this.arrowButtonXPlus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonXPlus.HighGradientEndColor = System.Drawing.Color.Sienna;
            this.arrowButtonXPlus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonXPlus.Location = new System.Drawing.Point(263, 116);
            this.arrowButtonXPlus.Name = "arrowButtonXPlus";
            this.arrowButtonXPlus.PossibleFineValues = ".05;0.5;5.0";
            this.arrowButtonXPlus.PossibleValues = "1;10;100";
            this.arrowButtonXPlus.Rotation = 0;
            this.arrowButtonXPlus.Size = new System.Drawing.Size(180, 80);
            this.arrowButtonXPlus.TabIndex = 52;
            this.arrowButtonXPlus.TabStop = false;
            this.arrowButtonXPlus.Text = "arrowButton1";
            this.arrowButtonXPlus.Title = "+X";
            this.arrowButtonXPlus.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonXPlus.UseVisualStyleBackColor = false;
            this.arrowButtonXPlus.Click += new System.EventHandler(this.arrowButtonXPlus_Click);
            // 
            // arrowButtonAMinus
            // 
            this.arrowButtonAMinus.ArrowBaseHeight = 0.6F;
            this.arrowButtonAMinus.ArrowHeadWidth = 25;
            this.arrowButtonAMinus.Clicked = false;
            this.arrowButtonAMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonAMinus.GradientEndColor = System.Drawing.Color.SkyBlue;
            this.arrowButtonAMinus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonAMinus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.arrowButtonAMinus.HighGradientStartColor = System.Drawing.Color.Gainsboro;
            this.arrowButtonAMinus.Location = new System.Drawing.Point(8, 17);
            this.arrowButtonAMinus.MaximumSize = new System.Drawing.Size(150, 80);
            this.arrowButtonAMinus.MinimumSize = new System.Drawing.Size(150, 80);
            this.arrowButtonAMinus.Name = "arrowButtonAMinus";
            this.arrowButtonAMinus.PossibleFineValues = ".05;0.5;5.0";
            this.arrowButtonAMinus.PossibleValues = "1;10;100";
            this.arrowButtonAMinus.Rotation = 180;
            this.arrowButtonAMinus.Size = new System.Drawing.Size(150, 80);
            this.arrowButtonAMinus.TabIndex = 55;
            this.arrowButtonAMinus.TabStop = false;
            this.arrowButtonAMinus.Text = "arrowButton1";
            this.arrowButtonAMinus.Title = "-A";
            this.arrowButtonAMinus.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonAMinus.UseVisualStyleBackColor = true;
            this.arrowButtonAMinus.Click += new System.EventHandler(this.arrowButtonAMinus_Click);
            // 
            // arrowButtonAPlus
            // 
            this.arrowButtonAPlus.ArrowBaseHeight = 0.6F;
            this.arrowButtonAPlus.ArrowHeadWidth = 25;
            this.arrowButtonAPlus.Clicked = false;
            this.arrowButtonAPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonAPlus.GradientEndColor = System.Drawing.Color.SkyBlue;
            this.arrowButtonAPlus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonAPlus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.arrowButtonAPlus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonAPlus.Location = new System.Drawing.Point(250, 18);
            this.arrowButtonAPlus.MaximumSize = new System.Drawing.Size(150, 80);
            this.arrowButtonAPlus.MinimumSize = new System.Drawing.Size(150, 80);
            this.arrowButtonAPlus.Name = "arrowButtonAPlus";
            this.arrowButtonAPlus.PossibleFineValues = ".05;0.5;5.0";
            this.arrowButtonAPlus.PossibleValues = "1;10;100";
            this.arrowButtonAPlus.Rotation = 0;
            this.arrowButtonAPlus.Size = new System.Drawing.Size(150, 80);
            this.arrowButtonAPlus.TabIndex = 54;
            this.arrowButtonAPlus.TabStop = false;
            this.arrowButtonAPlus.Text = "arrowButton1";
            this.arrowButtonAPlus.Title = "+A";
            this.arrowButtonAPlus.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonAPlus.UseVisualStyleBackColor = true;
            this.arrowButtonAPlus.Click += new System.EventHandler(this.arrowButtonAPlus_Click);
            // 
            // arrowButtonBMinus
            // 
            this.arrowButtonBMinus.ArrowBaseHeight = 0.6F;
            this.arrowButtonBMinus.ArrowHeadWidth = 25;
            this.arrowButtonBMinus.Clicked = false;
            this.arrowButtonBMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonBMinus.GradientEndColor = System.Drawing.Color.SkyBlue;
            this.arrowButtonBMinus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonBMinus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.arrowButtonBMinus.HighGradientStartColor = System.Drawing.Color.Gainsboro;
            this.arrowButtonBMinus.Location = new System.Drawing.Point(8, 116);
            this.arrowButtonBMinus.MaximumSize = new System.Drawing.Size(150, 80);
            this.arrowButtonBMinus.MinimumSize = new System.Drawing.Size(150, 80);
            this.arrowButtonBMinus.Name = "arrowButtonBMinus";
            this.arrowButtonBMinus.PossibleFineValues = ".05;0.5;5.0";
            this.arrowButtonBMinus.PossibleValues = "1;10;100";
            this.arrowButtonBMinus.Rotation = 180;
            this.arrowButtonBMinus.Size = new System.Drawing.Size(150, 80);
            this.arrowButtonBMinus.TabIndex = 58;
            this.arrowButtonBMinus.TabStop = false;
            this.arrowButtonBMinus.Text = "arrowButton1";
            this.arrowButtonBMinus.Title = "-B";
            this.arrowButtonBMinus.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonBMinus.UseVisualStyleBackColor = true;
            this.arrowButtonBMinus.Click += new System.EventHandler(this.arrowButtonBMinus_Click);
            // 
            // arrowButtonBPlus
            // 
            this.arrowButtonBPlus.ArrowBaseHeight = 0.6F;
            this.arrowButtonBPlus.ArrowHeadWidth = 25;
            this.arrowButtonBPlus.Clicked = false;
            this.arrowButtonBPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonBPlus.GradientEndColor = System.Drawing.Color.SkyBlue;
            this.arrowButtonBPlus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonBPlus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.arrowButtonBPlus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonBPlus.Location = new System.Drawing.Point(250, 115);
            this.arrowButtonBPlus.MaximumSize = new System.Drawing.Size(150, 80);
            this.arrowButtonBPlus.MinimumSize = new System.Drawing.Size(150, 80);
            this.arrowButtonBPlus.Name = "arrowButtonBPlus";
            this.arrowButtonBPlus.PossibleFineValues = ".05;0.5;5.0";
            this.arrowButtonBPlus.PossibleValues = "1;10;100";
            this.arrowButtonBPlus.Rotation = 0;
            this.arrowButtonBPlus.Size = new System.Drawing.Size(150, 80);
            this.arrowButtonBPlus.TabIndex = 57;
            this.arrowButtonBPlus.TabStop = false;
            this.arrowButtonBPlus.Text = "arrowButton1";
            this.arrowButtonBPlus.Title = "+B";
            this.arrowButtonBPlus.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonBPlus.UseVisualStyleBackColor = true;
            this.arrowButtonBPlus.Click += new System.EventHandler(this.arrowButtonBPlus_Click);
            // 
            // arrowButtonCMinus
            // 
            this.arrowButtonCMinus.ArrowBaseHeight = 0.6F;
            this.arrowButtonCMinus.ArrowHeadWidth = 25;
            this.arrowButtonCMinus.Clicked = false;
            this.arrowButtonCMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonCMinus.GradientEndColor = System.Drawing.Color.SkyBlue;
            this.arrowButtonCMinus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonCMinus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.arrowButtonCMinus.HighGradientStartColor = System.Drawing.Color.Gainsboro;
            this.arrowButtonCMinus.Location = new System.Drawing.Point(8, 209);
            this.arrowButtonCMinus.MaximumSize = new System.Drawing.Size(150, 80);
            this.arrowButtonCMinus.MinimumSize = new System.Drawing.Size(150, 80);
            this.arrowButtonCMinus.Name = "arrowButtonCMinus";
            this.arrowButtonCMinus.PossibleFineValues = ".05;0.5;5.0";
            this.arrowButtonCMinus.PossibleValues = "1;10;100";
            this.arrowButtonCMinus.Rotation = 180;
            this.arrowButtonCMinus.Size = new System.Drawing.Size(150, 80);
            this.arrowButtonCMinus.TabIndex = 61;
            this.arrowButtonCMinus.TabStop = false;
            this.arrowButtonCMinus.Text = "arrowButton1";
            this.arrowButtonCMinus.Title = "-C";
            this.arrowButtonCMinus.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonCMinus.UseVisualStyleBackColor = true;
            this.arrowButtonCMinus.Click += new System.EventHandler(this.arrowButtonCMinus_Click);
            // 
            // arrowButtonCPlus
            // 
            this.arrowButtonCPlus.ArrowBaseHeight = 0.6F;
            this.arrowButtonCPlus.ArrowHeadWidth = 25;
            this.arrowButtonCPlus.Clicked = false;
            this.arrowButtonCPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonCPlus.GradientEndColor = System.Drawing.Color.SkyBlue;
            this.arrowButtonCPlus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonCPlus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.arrowButtonCPlus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonCPlus.Location = new System.Drawing.Point(250, 211);
            this.arrowButtonCPlus.MaximumSize = new System.Drawing.Size(150, 80);
            this.arrowButtonCPlus.MinimumSize = new System.Drawing.Size(150, 80);
            this.arrowButtonCPlus.Name = "arrowButtonCPlus";
            this.arrowButtonCPlus.PossibleFineValues = ".05;0.5;5.0";
            this.arrowButtonCPlus.PossibleValues = "1;10;100";
            this.arrowButtonCPlus.Rotation = 0;
            this.arrowButtonCPlus.Size = new System.Drawing.Size(150, 80);
            this.arrowButtonCPlus.TabIndex = 60;
            this.arrowButtonCPlus.TabStop = false;
            this.arrowButtonCPlus.Text = "arrowButton1";
            this.arrowButtonCPlus.Title = "+C";
            this.arrowButtonCPlus.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonCPlus.UseVisualStyleBackColor = true;
            this.arrowButtonCPlus.Click += new System.EventHandler(this.arrowButtonCPlus_Click);
            // 
            // YAxisOverRideArrowButton
            // 
            this.YAxisOverRideArrowButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.YAxisOverRideArrowButton.ArrowBaseHeight = 0.6F;
            this.YAxisOverRideArrowButton.ArrowHeadWidth = 25;
            this.YAxisOverRideArrowButton.Clicked = false;
            this.YAxisOverRideArrowButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YAxisOverRideArrowButton.GradientEndColor = System.Drawing.Color.SkyBlue;
            this.YAxisOverRideArrowButton.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.YAxisOverRideArrowButton.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.YAxisOverRideArrowButton.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.YAxisOverRideArrowButton.Location = new System.Drawing.Point(667, 187);
            this.YAxisOverRideArrowButton.MaximumSize = new System.Drawing.Size(80, 150);
            this.YAxisOverRideArrowButton.MinimumSize = new System.Drawing.Size(80, 150);
            this.YAxisOverRideArrowButton.Name = "YAxisOverRideArrowButton";
            this.YAxisOverRideArrowButton.PossibleFineValues = ".05;0.5;5.0";
            this.YAxisOverRideArrowButton.PossibleValues = "1;10;100";
            this.YAxisOverRideArrowButton.Rotation = 270;
            this.YAxisOverRideArrowButton.Size = new System.Drawing.Size(80, 150);
            this.YAxisOverRideArrowButton.TabIndex = 436;
            this.YAxisOverRideArrowButton.TabStop = false;
            this.YAxisOverRideArrowButton.Text = "arrowButton1";
            this.YAxisOverRideArrowButton.Title = "-Y";
            this.YAxisOverRideArrowButton.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YAxisOverRideArrowButton.UseVisualStyleBackColor = true;
            this.YAxisOverRideArrowButton.Click += new System.EventHandler(this.YAxisOverRideArrowButton_Click);
            // 
            // XAxisOverRideArrowButton
            // 
            this.XAxisOverRideArrowButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.XAxisOverRideArrowButton.ArrowBaseHeight = 0.6F;
            this.XAxisOverRideArrowButton.ArrowHeadWidth = 25;
            this.XAxisOverRideArrowButton.Clicked = false;
            this.XAxisOverRideArrowButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XAxisOverRideArrowButton.GradientEndColor = System.Drawing.Color.BurlyWood;
            this.XAxisOverRideArrowButton.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.XAxisOverRideArrowButton.HighGradientEndColor = System.Drawing.Color.Sienna;
            this.XAxisOverRideArrowButton.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.XAxisOverRideArrowButton.Location = new System.Drawing.Point(662, 6);
            this.XAxisOverRideArrowButton.Name = "XAxisOverRideArrowButton";
            this.XAxisOverRideArrowButton.PossibleFineValues = "0.5;5.0;20";
            this.XAxisOverRideArrowButton.PossibleValues = "1;10;100";
            this.XAxisOverRideArrowButton.Rotation = 0;
            this.XAxisOverRideArrowButton.Size = new System.Drawing.Size(210, 103);
            this.XAxisOverRideArrowButton.TabIndex = 435;
            this.XAxisOverRideArrowButton.TabStop = false;
            this.XAxisOverRideArrowButton.Text = "arrowButton1";
            this.XAxisOverRideArrowButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.XAxisOverRideArrowButton.Title = "-X";
            this.XAxisOverRideArrowButton.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XAxisOverRideArrowButton.UseVisualStyleBackColor = true;
            this.XAxisOverRideArrowButton.Click += new System.EventHandler(this.arrowButton1_Click_1);
            // 
            // PrintPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.panelLiveCoordinatesDisplay);
            this.Controls.Add(this.tabManualPrintControl);
            this.Controls.Add(this.geTabcontrol1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PrintPanel";
            this.Size = new System.Drawing.Size(1926, 673);
            this.Load += new System.EventHandler(this.PrintPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.geTabcontrol1.ResumeLayout(false);
            this.TPHeadControl1_4.ResumeLayout(false);
            this.TPHeadControl5_8.ResumeLayout(false);
            this.TP_AuxHeads.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.TPPick_Place.ResumeLayout(false);
            this.GeTabControlPickandPlace.ResumeLayout(false);
            this.TPPCBPickPlaceData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVPickNPlacePCB)).EndInit();
            this.ContextMenuPick_Place.ResumeLayout(false);
            this.TPFeederDGV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVPickNPlaceFeeder)).EndInit();
            this.TPDrillDGV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVDrillData)).EndInit();
            this.TP_PnP_Offsets.ResumeLayout(false);
            this.TP_PnP_Offsets.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDZSourceSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDPnPHeadAddress)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDLeftHeadOffsetY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDLeftHeadOffsetX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDRightHeadOffsetY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDRightHeadOffsetX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDZPCBSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDZPicknPlaceRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDCameraPcbOffsetX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDCameraPcbOffsetY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDBottomCameraOffsetY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDBottomCameraOffsetX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMicroscopeOffsetX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDMicroscopeOffsetY)).EndInit();
            this.panel2.ResumeLayout(false);
            this.TPQuickCodeHelper.ResumeLayout(false);
            this.geTabcontrol3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDOverLap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDPocketCenterX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDPocketZStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDPocketZFinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDPocketCenterY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDPocketDeltaX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDToolDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDPocketZIncrement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDPocketDeltaY)).EndInit();
            this.TPExperimentalStuff.ResumeLayout(false);
            this.geTabcontrol2.ResumeLayout(false);
            this.TPOffsetts.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.TPG54Offsets.ResumeLayout(false);
            this.TPG54Offsets.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDEdgeFinderRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG58Xoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG57Yoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG57Zoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG58Yoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG57Xoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG56Zoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG59Xoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG54Xoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG56Yoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG55Zoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG59Yoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG54Yoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG56Xoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG59Zoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG58Zoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG55Xoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG55Yoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDG54Zoffset)).EndInit();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudZLayerHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDScanSpeed)).EndInit();
            this.tabPage24.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudBrushStrokeX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudBrushYPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudBrushXtrdr1Center)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudBrushXtrdr2Center)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudBrushXtrdr4Center)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudBrushXtrdr3Center)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudBrushStrokeX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudBrushZ)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.TabCanErroLogConvertedText.ResumeLayout(false);
            this.TPCanErrorLog.ResumeLayout(false);
            this.CMSErrorReport.ResumeLayout(false);
            this.TPConvertedText.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUDZHome5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDZHome3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDZHome2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDZHome4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDZHome1)).EndInit();
            this.TPI_OManualControl.ResumeLayout(false);
            this.TPI_OManualControl.PerformLayout();
            this.tabManualPrintControl.ResumeLayout(false);
            this.TPManualControls.ResumeLayout(false);
            this.TPManualControls.PerformLayout();
            this.panelEnableZCalibrate.ResumeLayout(false);
            this.panelEnableZCalibrate.PerformLayout();
            this.TP_ABC_Controls.ResumeLayout(false);
            this.TP_ABC_Controls.PerformLayout();
            this.TPProcessStatus.ResumeLayout(false);
            this.panelLivePrintControls.ResumeLayout(false);
            this.groupBoxPrintControl.ResumeLayout(false);
            this.groupBoxPrintControl.PerformLayout();
            this.groupBoxZOffsetAdjust.ResumeLayout(false);
            this.panelLiveCoordinatesDisplay.ResumeLayout(false);
            this.panelLiveCoordinatesDisplay.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}

namespace TorriFen
{
    partial class User
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.序号 = new System.Windows.Forms.ColumnHeader();
            this.用户 = new System.Windows.Forms.ColumnHeader();
            this.用户组 = new System.Windows.Forms.ColumnHeader();
            this.buttonModifyRole = new System.Windows.Forms.Button();
            this.buttonPassword = new System.Windows.Forms.Button();
            this.buttonAddUser = new System.Windows.Forms.Button();
            this.buttonAddRole = new System.Windows.Forms.Button();
            this.buttonDeleteUser = new System.Windows.Forms.Button();
            this.buttonDeleteRole = new System.Windows.Forms.Button();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonModifyUser = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.序号,
            this.用户,
            this.用户组});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(344, 235);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // 序号
            // 
            this.序号.Text = "No.";
            this.序号.Width = 109;
            // 
            // 用户
            // 
            this.用户.Text = "UserName";
            this.用户.Width = 123;
            // 
            // 用户组
            // 
            this.用户组.Text = "UserGroup";
            this.用户组.Width = 113;
            // 
            // buttonModifyRole
            // 
            this.buttonModifyRole.Location = new System.Drawing.Point(350, 32);
            this.buttonModifyRole.Name = "buttonModifyRole";
            this.buttonModifyRole.Size = new System.Drawing.Size(121, 23);
            this.buttonModifyRole.TabIndex = 2;
            this.buttonModifyRole.Text = "Modify Group";
            this.buttonModifyRole.UseVisualStyleBackColor = true;
            this.buttonModifyRole.Click += new System.EventHandler(this.buttonModifyRole_Click);
            // 
            // buttonPassword
            // 
            this.buttonPassword.Location = new System.Drawing.Point(350, 62);
            this.buttonPassword.Name = "buttonPassword";
            this.buttonPassword.Size = new System.Drawing.Size(121, 23);
            this.buttonPassword.TabIndex = 3;
            this.buttonPassword.Text = "Change PSW";
            this.buttonPassword.UseVisualStyleBackColor = true;
            this.buttonPassword.Click += new System.EventHandler(this.buttonPassword_Click);
            // 
            // buttonAddUser
            // 
            this.buttonAddUser.Location = new System.Drawing.Point(350, 92);
            this.buttonAddUser.Name = "buttonAddUser";
            this.buttonAddUser.Size = new System.Drawing.Size(121, 23);
            this.buttonAddUser.TabIndex = 4;
            this.buttonAddUser.Text = "Add User";
            this.buttonAddUser.UseVisualStyleBackColor = true;
            this.buttonAddUser.Click += new System.EventHandler(this.buttonAddUser_Click);
            // 
            // buttonAddRole
            // 
            this.buttonAddRole.Location = new System.Drawing.Point(350, 122);
            this.buttonAddRole.Name = "buttonAddRole";
            this.buttonAddRole.Size = new System.Drawing.Size(121, 23);
            this.buttonAddRole.TabIndex = 5;
            this.buttonAddRole.Text = "Add Group";
            this.buttonAddRole.UseVisualStyleBackColor = true;
            this.buttonAddRole.Click += new System.EventHandler(this.buttonAddRole_Click);
            // 
            // buttonDeleteUser
            // 
            this.buttonDeleteUser.Location = new System.Drawing.Point(350, 152);
            this.buttonDeleteUser.Name = "buttonDeleteUser";
            this.buttonDeleteUser.Size = new System.Drawing.Size(121, 23);
            this.buttonDeleteUser.TabIndex = 6;
            this.buttonDeleteUser.Text = "Del User";
            this.buttonDeleteUser.UseVisualStyleBackColor = true;
            this.buttonDeleteUser.Click += new System.EventHandler(this.buttonDeleteUser_Click);
            // 
            // buttonDeleteRole
            // 
            this.buttonDeleteRole.Location = new System.Drawing.Point(350, 182);
            this.buttonDeleteRole.Name = "buttonDeleteRole";
            this.buttonDeleteRole.Size = new System.Drawing.Size(121, 23);
            this.buttonDeleteRole.TabIndex = 7;
            this.buttonDeleteRole.Text = "De Group";
            this.buttonDeleteRole.UseVisualStyleBackColor = true;
            this.buttonDeleteRole.Click += new System.EventHandler(this.buttonDeleteRole_Click);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(350, 212);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(121, 23);
            this.buttonUpdate.TabIndex = 8;
            this.buttonUpdate.Text = "Refresh";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonModifyUser
            // 
            this.buttonModifyUser.Location = new System.Drawing.Point(349, 0);
            this.buttonModifyUser.Name = "buttonModifyUser";
            this.buttonModifyUser.Size = new System.Drawing.Size(122, 25);
            this.buttonModifyUser.TabIndex = 1;
            this.buttonModifyUser.Text = "Modify User";
            this.buttonModifyUser.UseVisualStyleBackColor = true;
            this.buttonModifyUser.Click += new System.EventHandler(this.buttonModifyUser_Click);
            // 
            // User
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 238);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.buttonDeleteRole);
            this.Controls.Add(this.buttonDeleteUser);
            this.Controls.Add(this.buttonAddRole);
            this.Controls.Add(this.buttonAddUser);
            this.Controls.Add(this.buttonPassword);
            this.Controls.Add(this.buttonModifyRole);
            this.Controls.Add(this.buttonModifyUser);
            this.Controls.Add(this.listView1);
            this.Name = "User";
            this.Text = "User";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button buttonModifyRole;
        private System.Windows.Forms.Button buttonPassword;
        private System.Windows.Forms.Button buttonAddUser;
        private System.Windows.Forms.Button buttonAddRole;
        private System.Windows.Forms.Button buttonDeleteUser;
        private System.Windows.Forms.Button buttonDeleteRole;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.ColumnHeader 序号;
        private System.Windows.Forms.ColumnHeader 用户;
        private System.Windows.Forms.ColumnHeader 用户组;
        private System.Windows.Forms.Button buttonModifyUser;
    }
}

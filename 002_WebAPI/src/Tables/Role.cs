namespace WebAPI.Tables
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 角色
    /// </summary>
    public class Role
    {
        /// <summary>
        /// 自增唯一ID
        /// </summary>
        public string uid { get; set; }
        /// <summary>
        /// 角色名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// Web角色标识(方便Web端点mR方便判断) 
        /// </summary>
        public string role { get; set; }
        /// <summary>
        /// 删除时间
        /// </summary>
        public string deleted_at { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime created_at { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime updated_at { get; set; }

        /// <summary>
        /// 当前角色拥有的权限
        /// </summary>
        public List<RoleAuthorities> role_authorities { get; set; }

        /// <summary>
        /// 权限名称和
        /// </summary>
        public string authorities_name { get; set; }
    }

    /// <summary>
    /// 角色权限关系
    /// </summary>
    public class RoleAuthorities
    {
        /// <summary>
        /// 自增ID
        /// </summary>
        public string uid { get; set; }

        /// <summary>
        /// 角色ID
        /// </summary>
        public string role_uid { get; set; }

        /// <summary>
        /// 权限标签ID
        /// </summary>
        public string authority_uid { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime create_at { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime change_at { get; set; }

        /// <summary>
        /// 删除时间
        /// </summary>
        public string deleted_at { get; set; }

        /// <summary>
        /// 权限
        /// </summary>
        public Authority authority { get; set; }
    }
}

/*
 * Loads the "s_cameraRoam_info" table into typed rows. The base s_static_table calls gen_item once
 * per row, and gen_item reads each column by name with Int. Rows that share a groupId form one
 * path. The flag and time columns mark and time the path's first and last camera positions, and
 * the target columns hold a point for each row.
 */
using Mono.Data.Sqlite;

namespace Seed
{
    /// <summary>
    /// Camera roam paths: points (cm), angles (1/100 degree) and times (ms) by group.
    /// </summary>
    class s_cameraRoam_info : s_static_table<s_cameraRoam_info, s_cameraRoam_info.s_cameraRoam_info_data>
    {
        public class s_cameraRoam_info_data : s_static_info_data
        {
            /// <summary>
            /// Rows with the same groupId belong to one roam path.
            /// </summary>
            public int groupId;
            /// <summary>
            /// Read as a plain int like every other column, not as a bool.
            /// </summary>
            public int isBeginCameraPos;
            public int beginCameraTime;
            public int x;
            public int y;
            public int z;
            public int eulerX;
            public int eulerY;
            public int eulerZ;
            public int time;
            public int isEndCameraPos;
            public int endCameraTime;
            public int targetX;
            public int targetY;
            public int targetZ;
        }

        public s_cameraRoam_info()
        {
            tableName = "s_cameraRoam_info";
        }

        /// <summary>
        /// Every column is read with Int, so the values stay integers in the table's units; no
        /// scaling is done here.
        /// </summary>
        public override s_static_info_data gen_item(SqliteDataReader reader)
        {
            s_cameraRoam_info_data data = new s_cameraRoam_info_data();
            data.id = Int(reader, "id");
            data.groupId = Int(reader, "groupId");
            data.isBeginCameraPos = Int(reader, "isBeginCameraPos");
            data.beginCameraTime = Int(reader, "beginCameraTime");
            data.x = Int(reader, "x");
            data.y = Int(reader, "y");
            data.z = Int(reader, "z");
            data.eulerX = Int(reader, "eulerX");
            data.eulerY = Int(reader, "eulerY");
            data.eulerZ = Int(reader, "eulerZ");
            data.time = Int(reader, "time");
            data.isEndCameraPos = Int(reader, "isEndCameraPos");
            data.endCameraTime = Int(reader, "endCameraTime");
            data.targetX = Int(reader, "targetX");
            data.targetY = Int(reader, "targetY");
            data.targetZ = Int(reader, "targetZ");
            return data;
        }
    }
}

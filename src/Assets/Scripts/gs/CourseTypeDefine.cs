using UnityEngine;

namespace gs
{
    public enum COURSE
    {
        COURSE_SAWGRASSNINEHOLE = 0,	// 새그래스 9Hole

        COURSE_KYOTO,					// 교토 오하라 
        COURSE_INTERLAKEN,				// 인터라켄 그라우벤 
        COURSE_SAWGRASS,				// 새그래스 올드코스 
        COURSE_WHITECLIFF,				// 화이트클리프 
        COURSE_SEQUOIA,					// 시쿼이아 
        COURSE_SANDOCEAN,				// 샌드오션 

        /// <summary>
        /// Equals 7, the number of courses, only while the members stay contiguous from 0.
        /// </summary>
        COURSE_COUNT
    };
}

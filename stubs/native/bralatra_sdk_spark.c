/*
 * Stand-in for the native library bralatra_sdk_spark (the SDK's native core, which can't be had
 * here). It exports the functions the C# bindings declare in _UniFFILib, with the same buffer,
 * call-status, future and callback-vtable protocol.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    uint64_t capacity;
    uint64_t len;
    uint8_t *data;
} RustBuffer;

typedef struct {
    int32_t len;
    const uint8_t *data;
} ForeignBytes;

typedef struct {
    int8_t code;
    RustBuffer error_buf;
} RustCallStatus;

enum { CALL_SUCCESS = 0, CALL_ERROR = 1, CALL_UNEXPECTED_ERROR = 2 };

static RustBuffer buffer_alloc(uint64_t size) {
    RustBuffer buf = { size, 0, size ? malloc(size) : NULL };
    return buf;
}

RustBuffer ffi_bralatra_sdk_spark_rustbuffer_alloc(uint64_t size, RustCallStatus *status) {
    (void)status;
    return buffer_alloc(size);
}

RustBuffer ffi_bralatra_sdk_spark_rustbuffer_from_bytes(ForeignBytes bytes, RustCallStatus *status) {
    (void)status;
    RustBuffer buf = buffer_alloc((uint64_t)bytes.len);
    if (bytes.len) memcpy(buf.data, bytes.data, (size_t)bytes.len);
    buf.len = (uint64_t)bytes.len;
    return buf;
}

void ffi_bralatra_sdk_spark_rustbuffer_free(RustBuffer buf, RustCallStatus *status) {
    (void)status;
    free(buf.data);
}
